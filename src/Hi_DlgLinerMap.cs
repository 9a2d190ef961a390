/*
 * Collects the options for placing a drawing from a .dwy file and writes them into the parameter
 * object handed in by the caller. Picking a file fills the layer grid from that object's
 * ReturnLayNames and shows a guess at the drawing type and floor, taken from the folder and file
 * name. On OK the typed numbers are validated, then the path, checked layer names, insert point,
 * ratio and six content flags are copied into the parameter object, which the caller reads after
 * the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RevitTemplete
{
    public partial class Hi_DlgLinerMap : Form
    {
        private Hi_LinerMapPara m_LnPara;
        private Hi_LinerMapDraw m_LnDraw;

        /// <summary>
        /// The references are kept so the dialog can fill the caller's parameter object in place.
        /// </summary>
        public Hi_DlgLinerMap(Hi_LinerMapPara LnPara, Hi_LinerMapDraw LnDraw)
        {
            this.m_LnPara = LnPara;
            this.m_LnDraw = LnDraw;
            InitializeComponent();
        }

        private void Hi_DlgLinerMap_Load(object sender, EventArgs e)
        {

        }

        private void btn_LoadDwy_Click(object sender, EventArgs e)
        {
            //选择DWY位置
            OpenFileDialog f = new OpenFileDialog();
            f.Title = "选择dwy模型文件(*.dwy)";
            f.Filter = "dwy files (*.dwy)|*.dwy";
            f.FilterIndex = 1;
            f.RestoreDirectory = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                this.tbx_DwyPath.Text = f.FileName;
            }

            // A cancelled dialog leaves FileName empty, so the grid and the identification text
            // stay as they were.
            if (f.FileName == "") return;

            FillDrawLayTable();
            IndentifyDwy();
        }

        private void btn_SelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgv_SelectLay.Rows.Count; i++)
            {
                dgv_SelectLay.Rows[i].Cells[0].Value = true;
            }
        }

        private void btn_SelRev_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.dgv_SelectLay.Rows.Count; i++)
            {
                // EditedFormattedValue reflects a checkbox the user is still editing, which the
                // committed Value may not yet hold.
                bool bSnapped = Convert.ToBoolean(dgv_SelectLay.Rows[i].Cells[0].EditedFormattedValue);
                dgv_SelectLay.Rows[i].Cells[0].Value = !bSnapped;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            double dX, dY, dRatio;
            if (!double.TryParse(this.tbx_InsertX.Text, out dX) || !double.TryParse(this.tbx_InsertY.Text, out dY)
                || !double.TryParse(this.tbx_ControlRatio.Text, out dRatio))
            {
                MessageBox.Show("请输入正确的插入点和比例!");
                // btn_OK has DialogResult.OK, so clicking it would close the form; resetting to
                // None keeps the dialog open for correction.
                this.DialogResult = DialogResult.None;
                return;
            }
            this.m_LnPara.strDwyPath = this.tbx_DwyPath.Text;
            // Names of checked rows are appended to strLays in grid order.
            for (int i = 0; i < this.dgv_SelectLay.Rows.Count; i++)
            {
                bool bSnapped = Convert.ToBoolean(dgv_SelectLay.Rows[i].Cells[0].EditedFormattedValue);
                string strLayName = Convert.ToString(dgv_SelectLay.Rows[i].Cells[1].Value);
                if (bSnapped)
                {
                    this.m_LnPara.strLays.Add(strLayName);
                }
            }

            this.m_LnPara.dX = dX;
            this.m_LnPara.dY = dY;
            this.m_LnPara.Ratio = dRatio;

            // Index order is lines, polylines, single-line text, multiline text, fill, dimensions;
            // readers of bContent depend on this order.
            this.m_LnPara.bContent[0] = this.chk_SelCurve.Checked;
            this.m_LnPara.bContent[1] = this.chk_SelPolyCurve.Checked;
            this.m_LnPara.bContent[2] = this.chk_SelText.Checked;
            this.m_LnPara.bContent[3] = this.chk_SelMutiText.Checked;
            this.m_LnPara.bContent[4] = this.chk_SelFill.Checked;
            this.m_LnPara.bContent[5] = this.chk_SelDim.Checked;
        }


        private void FillDrawLayTable()
        {
            this.dgv_SelectLay.Rows.Clear();
            // ReturnLayNames works from strDwyPath, so the path must be stored before the call.
            this.m_LnPara.strDwyPath = this.tbx_DwyPath.Text;
            List<string> LayNames = this.m_LnPara.ReturnLayNames();
            // Rows.Add(int) throws for a count below one, hence the guard; the rows are created
            // empty and filled below.
            if (LayNames.Count > 0) this.dgv_SelectLay.Rows.Add(LayNames.Count);
            for (int i = 0; i < LayNames.Count; i++)
            {
                // Every layer starts checked.
                dgv_SelectLay.Rows[i].Cells[0].Value = true;
                dgv_SelectLay.Rows[i].Cells[1].Value = LayNames[i];
            }
        }

        private void IndentifyDwy()
        {
            string strPath = this.tbx_DwyPath.Text;
            // Both separators are accepted; the folder is the second-to-last segment, so the path
            // needs at least one separator.
            string[] astrPath = strPath.Split('\\', '/');
            string strFolderName = astrPath[astrPath.Length - 2];
            string strFileName = astrPath[astrPath.Length - 1];
            // Drops the last four characters, the ".dwy" extension: "BeamPlan3.dwy" becomes
            // "BeamPlan3".
            strFileName = strFileName.Remove(strFileName.Length - 4);
            string strType = "";
            string strFloorNum = "";

            // Digits anywhere go to the floor and the rest to the type: "BeamPlan3" gives type
            // "BeamPlan", floor "3".
            for (int i = 0; i < strFileName.Length; i++)
            {
                if (strFileName[i] <= '9' & strFileName[i] >= '0')
                {
                    strFloorNum += strFileName[i];
                }
                else
                {
                    strType += strFileName[i];
                }
            }

            // Folders other than the two below keep this unrecognised text.
            string strIdentify = "未成功识别";
            //施工图
            if (strFolderName == "施工图")
            {
                strIdentify = "施工图：\r\n";
                // A type not listed here is shown as its raw letters.
                switch (strType)
                {
                    case "BeamPlan":
                        strType = "梁施工图";
                        break;
                    case "ColList":
                        strType = "柱施工图-列表注写法";
                        break;
                    case "ColPlan":
                        strType = "柱施工图-截面注写法";
                        break;
                    case "Detail":
                        strType = "墙梁板柱整体施工图";
                        break;
                    case "Precast":
                        strType = "预制构件施工图";
                        break;
                    case "SlabPm":
                        strType = "楼板施工图";
                        break;
                    case "WallP":
                        strType = "墙施工图-平面整体法";
                        break;
                    case "WallS":
                        strType = "墙施工图-截面注写法";
                        break;
                    case "WallT":
                        strType = "墙施工图-列表注写法";
                        break;
                }
                strIdentify += "    类型：" + strType + "\r\n";
                strIdentify += "    楼层：第" + strFloorNum + "层";
            }
            //设计结果
            else if (strFolderName == "设计结果")
            {
                strIdentify = "设计结果：\r\n";
                // Here the type is always shown as the raw letters from the file name.
                strIdentify += "    类型：" + strType + "\r\n";
                strIdentify += "    楼层：第" + strFloorNum + "层";

            }

            this.tbx_IndentifyDraw.Text = strIdentify;
        }
    }
}
