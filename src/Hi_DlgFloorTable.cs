/*
 * Shows a dialog for choosing which item rows a floor table draws, in what order, and with which
 * drawing options, all stored in the static members of Hi_FloorTablePara. On Load, IntiControl
 * fills the left grid from the fixed ContentValue list and the right grid from the saved
 * selection. It also loads the structural level names of the command's document into five combo
 * boxes and copies the saved options into the controls. The arrow buttons copy, remove and reorder
 * items between the two grids. OK checks the ratio, then SetParaValue writes every control back to
 * Hi_FloorTablePara.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using RevitTool;

namespace RevitTemplete
{
    public partial class Hi_DlgFloorTable : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the constructor before Load fires; IntiControl reads its Doc to find the
        /// structural levels.
        /// </summary>
        Hi_TCommandData m_Cmd;

        /// <summary>
        /// The 21 item names shown in the left grid, in this order; btn_SelRight copies an entry's
        /// text, so these exact strings are what end up in SelectionValue.
        /// </summary>
        private List<string> ContentValue=new List<string>  { 
                "层号","标高名称","层高(m)","楼层标高(m)","板厚(mm)","梁混凝土强度等级","梁钢筋保护层厚度","梁主筋类别",
                "梁箍筋类别","柱混凝土强度等级","柱钢筋保护层厚度","柱主筋类别","柱箍筋类别","板混凝土强度等级",
                "板钢筋保护层厚度","墙混凝土强度等级","墙主筋类别","墙水平分布筋类别","墙竖向分布筋类别","支撑混凝土强度等级","钢构件钢材"
            };

        /// <summary>
        /// Level names in the order FindStructLevel returns them; used both as the combo items and
        /// to check whether a saved level name exists in this document.
        /// </summary>
        private List<string> StructLevel = new List<string>();

        public Hi_DlgFloorTable(Hi_TCommandData cmd)
        {
            InitializeComponent();
            m_Cmd = cmd;
        }

        // 窗体加载
        private void Hi_DlgFloorTable_Load(object sender, EventArgs e)
        {
            IntiControl();
        }

        // 根据楼层表参数初始化控件
        private void IntiControl()
        {         
            int iCountContent = this.ContentValue.Count;
            // Rows.Add(count) adds all the empty rows at once; with AllowUserToAddRows false, row
            // i lines up with ContentValue[i].
            this.dgv_ContentValue.Rows.Add(iCountContent);
            for (int i = 0;i< iCountContent;i++)
            {
                this.dgv_ContentValue.Rows[i].Cells[0].Value = this.ContentValue[i];
            }

            int iCountSelection = Hi_FloorTablePara.SelectionValue.Count;
            // Rows.Add with a count below 1 throws, so an empty saved selection adds no rows and
            // the loop below does nothing.
            if (iCountSelection > 0) this.dgv_SelectionValue.Rows.Add(iCountSelection);
            for (int i = 0; i < iCountSelection; i++)
            {
                this.dgv_SelectionValue.Rows[i].Cells[0].Value = Hi_FloorTablePara.SelectionValue[i];
            }

            // 所有结构层
            List<Level> lstStruct = Hi_TLevel.FindStructLevel(m_Cmd.Doc);
            foreach(Level l in lstStruct)
            {
                this.StructLevel.Add(l.Name);
            }

            // 结构层
            foreach(string strLevel in StructLevel)
            {
                // Every combo gets the same list, so the same level sits at the same index in
                // each.
                this.cbx_RfLevel1.Items.Add(strLevel);
                this.cbx_RfLevel2.Items.Add(strLevel);
                this.cbx_EmLevel1.Items.Add(strLevel);
                this.cbx_EmLevel2.Items.Add(strLevel);
                this.cbx_FixEnd.Items.Add(strLevel);
            }

            // 加强层和起始层赋值
            if (Hi_FloorTablePara.RfLevel1=="" && this.StructLevel.Count > 1)
            {
                Hi_FloorTablePara.RfLevel1 = this.StructLevel[0];
                Hi_FloorTablePara.RfLevel2 = this.StructLevel[1];
                Hi_FloorTablePara.EmLevel1 = this.StructLevel[0];
                Hi_FloorTablePara.EmLevel2 = this.StructLevel[1];
                Hi_FloorTablePara.FeLevel = this.StructLevel[0];
            }

            // The box holds only N of 1:N, since label1 already shows "1：".
            this.tbx_DrawRatio.Text = Hi_FloorTablePara.DrawRatio.ToString();
            this.chk_TableEdgeLine.Checked = Hi_FloorTablePara.TableEdgeLine;

            this.chk_btnRf.Checked = Hi_FloorTablePara.ReinForce;
            // Setting Text on a DropDownList combo selects the matching item; a saved name that is
            // not in this document is skipped, so the combo stays unselected.
            if (this.StructLevel.Contains(Hi_FloorTablePara.RfLevel1)) this.cbx_RfLevel1.Text = Hi_FloorTablePara.RfLevel1;
            if (this.StructLevel.Contains(Hi_FloorTablePara.RfLevel2)) this.cbx_RfLevel2.Text = Hi_FloorTablePara.RfLevel2;
            // One bool drives the pair: true checks left, false checks right, so exactly one
            // starts checked.
            this.rbt_RfDirectL.Checked = Hi_FloorTablePara.RfDirect;this.rbt_RfDirectR.Checked= !Hi_FloorTablePara.RfDirect;

            this.chk_btnEm.Checked = Hi_FloorTablePara.EdgeMember;
            if (this.StructLevel.Contains(Hi_FloorTablePara.EmLevel1)) this.cbx_EmLevel1.Text = Hi_FloorTablePara.EmLevel1;
            if (this.StructLevel.Contains(Hi_FloorTablePara.EmLevel2)) this.cbx_EmLevel2.Text = Hi_FloorTablePara.EmLevel2;
            this.rbt_EmDirectL.Checked = Hi_FloorTablePara.EmDirect; this.rbt_EmDirectR.Checked = !Hi_FloorTablePara.EmDirect;

            this.chk_FixEnd.Checked = Hi_FloorTablePara.FixEnd;
            if (this.StructLevel.Contains(Hi_FloorTablePara.FeLevel)) this.cbx_FixEnd.Text = Hi_FloorTablePara.FeLevel;
            this.cbx_ThickLine.Checked = Hi_FloorTablePara.FixThickLine;
            this.cbx_FixText.Checked = Hi_FloorTablePara.FixText;
        }

        /// <summary>
        /// Row order in dgv_SelectionValue becomes the order of SelectionValue. btn_OK_Click has
        /// checked that the ratio is a number. The ratio is the N of 1:N, e.g. 100 for 1:100.
        /// </summary>
        private void SetParaValue()
        {
            // 绘制内容
            Hi_FloorTablePara.SelectionValue.Clear();
            // With AllowUserToAddRows false there is no trailing new-row, so every row read here
            // holds an item.
            int iCountSelection = this.dgv_SelectionValue.RowCount;
            for (int i = 0; i < iCountSelection; i++)
            {
                string value = this.dgv_SelectionValue.Rows[i].Cells[0].Value.ToString(); // 绘制内容
                Hi_FloorTablePara.SelectionValue.Add(value);
            }

            // 绘制比例
            Hi_FloorTablePara.DrawRatio = Convert.ToDouble(this.tbx_DrawRatio.Text);
            Hi_FloorTablePara.TableEdgeLine = this.chk_TableEdgeLine.Checked;

            // 底部加强区楼层范围
            Hi_FloorTablePara.ReinForce = this.chk_btnRf.Checked;
            // Text is the selected item, or an empty string if nothing is selected. An empty
            // RfLevel1 makes the next IntiControl apply its defaults again.
            Hi_FloorTablePara.RfLevel1 = this.cbx_RfLevel1.Text;
            Hi_FloorTablePara.RfLevel2 = this.cbx_RfLevel2.Text;
            // Only the left radio is stored; right is read back as false.
            Hi_FloorTablePara.RfDirect=this.rbt_RfDirectL.Checked;

            // 约束边缘构件
            Hi_FloorTablePara.EdgeMember = this.chk_btnEm.Checked;
            Hi_FloorTablePara.EmLevel1 = this.cbx_EmLevel1.Text;
            Hi_FloorTablePara.EmLevel2 = this.cbx_EmLevel2.Text;
            Hi_FloorTablePara.EmDirect=this.rbt_EmDirectL.Checked;

            // 嵌固端信息
            Hi_FloorTablePara.FixEnd = this.chk_FixEnd.Checked;
            Hi_FloorTablePara.FeLevel = this.cbx_FixEnd.Text;
            Hi_FloorTablePara.FixThickLine= this.cbx_ThickLine.Checked;
            Hi_FloorTablePara.FixText = this.cbx_FixText.Checked;
        }
        
        #region 控件事件
        /// <summary>
        /// A CheckBox updates Checked before raising Click, so bl is already the new state.
        /// </summary>
        private void chk_btnRf_Click(object sender, EventArgs e)
        {
            // 底部加强区控件使其可用
            bool bl = this.chk_btnRf.Checked;
            this.cbx_RfLevel1.Enabled = bl; this.cbx_RfLevel2.Enabled = bl;
            this.rbt_RfDirectL.Enabled = bl; this.rbt_RfDirectR.Enabled = bl;
        }

        private void chk_btnEm_Click(object sender, EventArgs e)
        {
            // 约束边缘构件控件使其可用
            bool bl = this.chk_btnEm.Checked;
            this.cbx_EmLevel1.Enabled = bl; this.cbx_EmLevel2.Enabled = bl;
            this.rbt_EmDirectL.Enabled = bl;this.rbt_EmDirectR.Enabled = bl;
        }

        private void chk_FixEnd_Click(object sender, EventArgs e)
        {
            // 嵌固端控件使其可用
            bool bl = this.chk_FixEnd.Checked;
            this.cbx_FixEnd.Enabled = bl;
            this.cbx_ThickLine.Enabled = bl;
            this.cbx_FixText.Enabled = bl;
        }

        private void btn_SelUp_Click(object sender, EventArgs e)
        {
            // Only the first selected row is moved, and the selection moves with it so repeated
            // clicks keep lifting the same item. For example, rows A, B, C with C selected become
            // A, C, B with C still selected.
            int iCountSelection = this.dgv_SelectionValue.RowCount;
            for (int i = 0; i < iCountSelection; i++)
            {
                if (this.dgv_SelectionValue.Rows[i].Cells[0].Selected) // 选中行
                {
                    if (i == 0) return;
                    string valueS = this.dgv_SelectionValue.Rows[i - 1].Cells[0].Value.ToString();
                    this.dgv_SelectionValue.Rows[i - 1].Cells[0].Value = this.dgv_SelectionValue.Rows[i].Cells[0].Value;
                    this.dgv_SelectionValue.Rows[i].Cells[0].Value = valueS;
                    this.dgv_SelectionValue.Rows[i - 1].Cells[0].Selected = true;
                    this.dgv_SelectionValue.Rows[i].Cells[0].Selected = false;
                    return;
                }
            }
        }

        private void btn_SelDn_Click(object sender, EventArgs e)
        {
            int iCountSelection = this.dgv_SelectionValue.RowCount;
            for (int i = 0; i < iCountSelection; i++)
            {
                if (this.dgv_SelectionValue.Rows[i].Cells[0].Selected) // 选中行
                {
                    // The last row cannot go lower, so nothing changes.
                    if (i == iCountSelection - 1) return;
                    string valueS = this.dgv_SelectionValue.Rows[i + 1].Cells[0].Value.ToString();
                    this.dgv_SelectionValue.Rows[i + 1].Cells[0].Value = this.dgv_SelectionValue.Rows[i].Cells[0].Value;
                    this.dgv_SelectionValue.Rows[i].Cells[0].Value = valueS;
                    this.dgv_SelectionValue.Rows[i + 1].Cells[0].Selected = true;
                    this.dgv_SelectionValue.Rows[i].Cells[0].Selected = false;
                    return;
                }
            }
        }

        private void btn_SelRight_Click(object sender, EventArgs e)
        {
            // With CellSelect, SelectedCells[0] gives one chosen item; nothing happens when no
            // cell is selected.
            if (this.dgv_ContentValue.SelectedCells.Count == 0) return;
            List<string> lstSelValue = new List<string>();
            // 如果数据集内没有此值，则添加
            int iCount = this.dgv_SelectionValue.RowCount;
            for (int i = 0; i < iCount; i++)
            {
                lstSelValue.Add(this.dgv_SelectionValue.Rows[i].Cells[0].Value.ToString());
            }

            // An item already on the right is not added twice, because the check compares the
            // text. Adding "层高(m)" a second time leaves the grid unchanged.
            string valueC = this.dgv_ContentValue.SelectedCells[0].Value.ToString();
            if (!lstSelValue.Contains(valueC))
            {
                // Rows.Add() appends an empty row at the end, so index Count - 1 is the row just
                // added.
                this.dgv_SelectionValue.Rows.Add();
                int iCountS = this.dgv_SelectionValue.Rows.Count;
                this.dgv_SelectionValue.Rows[iCountS - 1].Cells[0].Value = valueC;
            }
        }

        private void btn_SelLeft_Click(object sender, EventArgs e)
        {
            if (this.dgv_SelectionValue.SelectedCells.Count == 0) return;
            // Only the row of the first selected cell is removed, even if several cells are
            // selected.
            int index = this.dgv_SelectionValue.SelectedCells[0].RowIndex;
            this.dgv_SelectionValue.Rows.RemoveAt(index);
        }

        /// <summary>
        /// btn_OK has DialogResult OK, so the dialog closes after this handler, unless the ratio is
        /// not a number. Cancel never calls SetParaValue, so the static values stay unchanged.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            double dRatio;
            if (!double.TryParse(this.tbx_DrawRatio.Text, out dRatio))
            {
                MessageBox.Show("请输入正确的绘制比例!");
                // Resetting DialogResult to None cancels the automatic close from btn_OK, so the
                // user can correct the ratio.
                this.DialogResult = DialogResult.None;
                return;
            }
            SetParaValue();
        }
        #endregion
    }
}
