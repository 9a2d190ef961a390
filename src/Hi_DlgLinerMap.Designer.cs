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
                bool snaped = Convert.ToBoolean(dgv_SelectLay.Rows[i].Cells[0].EditedFormattedValue);
                dgv_SelectLay.Rows[i].Cells[0].Value = !snaped;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            double dX, dY, dRatio;
            if (!double.TryParse(this.tbx_InsertX.Text, out dX) || !double.TryParse(this.tbx_InsertY.Text, out dY)
                || !double.TryParse(this.tbx_ControlRatio.Text, out dRatio))
            {
                MessageBox.Show("请输入正确的插入点和比例!");
                this.DialogResult = DialogResult.None;
                return;
            }
            this.m_LnPara.strDwyPath = this.tbx_DwyPath.Text;
            for (int i = 0; i < this.dgv_SelectLay.Rows.Count; i++)
            {
                bool snaped = Convert.ToBoolean(dgv_SelectLay.Rows[i].Cells[0].EditedFormattedValue);
                string LayName = Convert.ToString(dgv_SelectLay.Rows[i].Cells[1].Value);
                if (snaped)
                {
                    this.m_LnPara.strLays.Add(LayName);
                }
            }

            this.m_LnPara.dX = dX;
            this.m_LnPara.dY = dY;
            this.m_LnPara.Ratio = dRatio;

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
            this.m_LnPara.strDwyPath = this.tbx_DwyPath.Text;
            List<string> LayNames = this.m_LnPara.ReturnLayNames();
            if (LayNames.Count > 0) this.dgv_SelectLay.Rows.Add(LayNames.Count);
            for (int i = 0; i < LayNames.Count; i++)
            {
                dgv_SelectLay.Rows[i].Cells[0].Value = true;
                dgv_SelectLay.Rows[i].Cells[1].Value = LayNames[i];
            }
        }

        private void IndentifyDwy()
        {
            string path = this.tbx_DwyPath.Text;
            string[] path_split = path.Split('\\', '/');
            string foldername = path_split[path_split.Length - 2];
            string filename = path_split[path_split.Length - 1];
            filename = filename.Remove(filename.Length - 4);
            string name = "";
            string num = "";

            for (int i = 0; i < filename.Length; i++)
            {
                if (filename[i] <= '9' & filename[i] >= '0')
                {
                    num += filename[i];
                }
                else
                {
                    name += filename[i];
                }
            }

            string foldername_out = "未成功识别";
            //施工图
            if (foldername == "施工图")
            {
                foldername_out = "施工图：\r\n";
                switch (name)
                {
                    case "BeamPlan":
                        name = "梁施工图";
                        break;
                    case "ColList":
                        name = "柱施工图-列表注写法";
                        break;
                    case "ColPlan":
                        name = "柱施工图-截面注写法";
                        break;
                    case "Detail":
                        name = "墙梁板柱整体施工图";
                        break;
                    case "Precast":
                        name = "预制构件施工图";
                        break;
                    case "SlabPm":
                        name = "楼板施工图";
                        break;
                    case "WallP":
                        name = "墙施工图-平面整体法";
                        break;
                    case "WallS":
                        name = "墙施工图-截面注写法";
                        break;
                    case "WallT":
                        name = "墙施工图-列表注写法";
                        break;
                }
                foldername_out += "    类型：" + name + "\r\n";
                foldername_out += "    楼层：第" + num + "层";
            }
            //设计结果
            else if (foldername == "设计结果")
            {
                foldername_out = "设计结果：\r\n";
                foldername_out += "    类型：" + name + "\r\n";
                foldername_out += "    楼层：第" + num + "层";

            }

            this.tbx_IndentifyDraw.Text = foldername_out;
        }
    }
}
