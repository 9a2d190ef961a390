/*
 * Draws calculation-result overlays into the active view of a Revit document. When the form loads
 * it works out the analysis project folder from the document path and reads the project's floor
 * count. It then lists only the floors whose result file exists for the result type chosen by
 * m_nType, and flrList maps each list row back to its floor. On OK, the checked rows become
 * result-file paths and the text families are loaded if missing. Inside one transaction,
 * DrawLinerPic turns each file's lines, polylines, single-line texts and multi-line texts into
 * detail curves and text family instances. Every element it creates is tagged with an entity,
 * which DeleteLinerDraw later looks for when it removes the overlay from the active view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;

using RevitGeo;
using RevitData;
using RevitTool;

namespace RevitTemplete
{
    public partial class Hi_DlgCalcInfoLiner : System.Windows.Forms.Form
    {
        private Document m_Doc;
        /// <summary>
        /// Index into strNames, so it must lie between 0 and 26. That entry becomes the dialog
        /// title and the result-file name prefix.
        /// </summary>
        private int m_nType;

        /// <summary>
        /// Project path derived from the document path in the Load handler; ReturnDwyPath builds
        /// every result-file path from it.
        /// </summary>
        private string strYjkPath = "";
        /// <summary>
        /// Index 0 is the only entry ReturnDwyPath swaps for a different file prefix; every other
        /// entry is used verbatim in the file name.
        /// </summary>
        private string[] strNames = new string[] {"配筋","配筋率","梁主筋包络","梁箍筋包络","墙面外荷载","边缘构件","偏拉验算","梁弯矩包络","梁剪力包络",
                                                   "构件编号","主梁编号","节点编号","构件属性","轴压比","墙组合轴压比","剪跨比","剪压比","梁弹性挠度","柱冲切",
                                                   "柱长细比","墙稳定验算","竖向构件位移角","梁弯矩","梁剪力","柱顶内力","柱底内力","底层柱底" };

        /// <summary>
        /// Replaced in the Load handler by the project read from strYjkPath; only its floor count
        /// is used here.
        /// </summary>
        private Hi_BuildProject bdrPrj = new Hi_BuildProject();
        /// <summary>
        /// Maps a checked-list row to a zero-based floor index. For example, if only floors 0 and 2
        /// have result files, row 0 maps to 0 and row 1 maps to 2.
        /// </summary>
        private Dictionary<int, int> flrList = new Dictionary<int, int>();

        public Hi_DlgCalcInfoLiner(Document doc , int nType)
        {
            m_Doc = doc;
            m_nType = nType;
            InitializeComponent();
        }
        /// <summary>
        /// Shows a waiting dialog during the project read. Then it sets the title and the default
        /// scale, and fills the floor list, which needs strYjkPath and bdrPrj set first.
        /// </summary>
        private void Hi_DlgCalcInfoLiner_Load(object sender, EventArgs e)
        {
            Hi_TDlgWaiting frmDlg = new Hi_TDlgWaiting();
            frmDlg.Show();
            // Lets the waiting dialog paint before the blocking project read starts.
            System.Windows.Forms.Application.DoEvents();
            strYjkPath = Hi_TFilePath.ReturnYjkPath(m_Doc.PathName);
            bdrPrj = Hi_BuildProject.BdrProjectInfo(strYjkPath, false);
            frmDlg.Close();
            frmDlg.Dispose();

            this.Text = strNames[m_nType];
            // Index 1 is the 1:100 entry. DrawLinerPic picks text sizes from this index, so the
            // order of the combo items matters.
            cbx_DrawRatio.SelectedIndex =1;
            IntiCheckBoxList();
        }

        /// <summary>
        /// Adds one row per floor that has a result file, numbering rows consecutively so row
        /// numbers stay aligned with the flrList keys.
        /// </summary>
        private void IntiCheckBoxList()
        {
            int nFlr = 0;
            for (int i = 0; i < bdrPrj.FloorNum(); i++)
            {
                // ReturnDwyPath returns the path without an extension, so the extension is
                // appended here for the existence check.
                string strDwyPath = ReturnDwyPath(i) + ".dwy";
                if (File.Exists(strDwyPath))
                {
                    // The label shows the one-based floor number.
                    string strFlr = "第"+(i+1).ToString()+"自然层";
                    ckList_FlrList.Items.Add(strFlr);
                    flrList.Add(nFlr, i);
                    nFlr++;
                }
            }
            if (ckList_FlrList.Items.Count != 0)
            {
                // This only highlights the first row; no row starts out checked.
                ckList_FlrList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds the result folder path, the type prefix and the one-based floor number, with no
        /// extension. For example, m_nType 3 and nFlr 0 give ...设计结果\梁箍筋包络1. Type 0 uses the prefix
        /// "wpj" instead of its name. The folder string is joined directly to "设计结果" with no
        /// separator added.
        /// </summary>
        private string ReturnDwyPath(int nFlr)
        {
            string strPath = Hi_TFilePath.ReturnFloderPath(strYjkPath)+"设计结果";
            string strName = strNames[m_nType];
            if (strName == "配筋")
            {
                strName = "wpj";
            }
            string strDwyPath = strPath + "\\" + strName + (nFlr + 1).ToString();
            return strDwyPath;
        }

        private void btn_SelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ckList_FlrList.Items.Count; i++)
            {
                ckList_FlrList.SetItemChecked(i, true);
            }
        }

        private void btn_UnSelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ckList_FlrList.Items.Count; i++)
            {
                ckList_FlrList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Turns checked rows into extension-less result paths in row order, through flrList. It
        /// returns an empty list when nothing is checked, and btn_OK_Click reports that case.
        /// </summary>
        private List<string> FindDwyPath()
        {
            List<string> strDwyPath = new List<string>();
            for (int i = 0; i < ckList_FlrList.Items.Count; i++)
            {
                if (ckList_FlrList.GetItemChecked(i))
                {
                    int j = flrList[i];
                    string strPath = ReturnDwyPath(j);
                    strDwyPath.Add(strPath);
                }
            }
            return strDwyPath;
        }

        /// <summary>
        /// Draws one result file into the active view and must run inside an open transaction,
        /// which btn_OK_Click provides. Curves, polylines and texts are drawn in that order, and
        /// every created element is collected in daList for tagging.
        /// </summary>
        private void DrawLinerPic(string strDwyPath)
        {
            // The file is opened first and LoadCstDwyInfo reads from it; CloseCstDwy at the end
            // closes it again.
            Hi_CstDwyInfo.OpenCstDwy(strDwyPath);
            Hi_CstDwyInfo dwyInfo = Hi_CstDwyInfo.LoadCstDwyInfo();
            List<Hi_DrawCurve> lstCurve = dwyInfo.ReturnLine();
            List<Hi_DrawPolyCurve> lstPolyCurve = dwyInfo.ReturnPoly();
            List<Hi_DrawText> lstText = dwyInfo.ReturnText();
            List<Hi_DrawText> lstMText = dwyInfo.ReturnMText();
            this.Close();

            Hi_TDlgProgressBar prgDlg = new Hi_TDlgProgressBar();
            prgDlg.Show();
            int nTotal = lstCurve.Count + lstPolyCurve.Count + lstText.Count + lstMText.Count;
            // Progress step per item. For example, 200 items give 0.5, so the 150th item shows
            // 75%.
            double dRatio = 100.0 / nTotal;
            int nV = 0;

            List<Element> daList = new List<Element>();
            foreach (Hi_DrawCurve drawCurve in lstCurve)
            {
                // With "绘制底图" unchecked, only items whose layer name contains "dsp" or "SPRE" are
                // drawn. Skipped items do not advance the progress bar.
                if (chk_DrawBasePlan.Checked == false)
                {
                    string strLay = dwyInfo.ReturnLayNameById(drawCurve.nObjID);
                    if (!strLay.Contains("dsp") && !strLay.Contains("SPRE")) continue;
                }
                prgDlg.SetValue((int)(nV * dRatio), "生成计算衬图");
                nV++;

                
                // A closed circle (an arc whose ends meet within 1.0 in 2D) is rebuilt as two half
                // arcs, from centre minus radius to centre plus radius and back, because a single
                // bounded arc cannot close on itself. The radius is the distance from the centre
                // to the first endpoint.
                if (drawCurve.Cv.IsArc && drawCurve.Cv.EndPoint1.Equal2D(drawCurve.Cv.EndPoint2, 1.0))
                {
                    Mi_Arc arc = drawCurve.Cv as Mi_Arc;
                    double dR = arc.EndPointC.Distance3D(arc.EndPoint1);
                    Mi_XYZ P1 = arc.EndPointC + new Mi_XYZ(dR * -1.0, 0, 0);
                    Hi_TPosPara.ChangeJdCoord(ref P1);

                    Mi_XYZ P2 = arc.EndPointC + new Mi_XYZ(dR, 0, 0);
                    Hi_TPosPara.ChangeJdCoord(ref P2);

                    Mi_XYZ Pc = arc.EndPointC.Copy();
                    Hi_TPosPara.ChangeJdCoord(ref Pc);

                    Mi_Arc revArc1 = new Mi_Arc(P1, P2, Pc);
                    Mi_Arc revArc2 = new Mi_Arc(P2, P1, Pc);

                    DetailCurve rev_1 = Hi_TDwBase.CreateLine(m_Doc, revArc1.Copy(), m_Doc.ActiveView);
                    DetailCurve rev_2 = Hi_TDwBase.CreateLine(m_Doc, revArc2.Copy(), m_Doc.ActiveView);
                    daList.Add(rev_1);
                    daList.Add(rev_2);
                }
                else
                {
                    // Curves shorter than 5 are skipped. The curve is copied so that the
                    // coordinate change does not alter the loaded data.
                    if (drawCurve.Cv.Length() < 5) continue;
                    Mi_Curve Cv = drawCurve.Cv.Copy();
                    Hi_TPosPara.ChangeCurveCoord(ref Cv);
                    DetailCurve rev = Hi_TDwBase.CreateLine(m_Doc, Cv, m_Doc.ActiveView);
                    daList.Add(rev);
                }
            }

            foreach (Hi_DrawPolyCurve drawPoly in lstPolyCurve)
            {
                if (chk_DrawBasePlan.Checked == false)
                {
                    string strLay = dwyInfo.ReturnLayNameById(drawPoly.nObjID);
                    if (!strLay.Contains("dsp") && !strLay.Contains("SPRE")) continue;
                }
                prgDlg.SetValue((int)(nV * dRatio), "生成计算衬图");
                nV++;

                Mi_PolyCurve PolyCv = drawPoly.Pc;
                Hi_TPosPara.ChangePolyCurveCoord(ref PolyCv);
                // Each segment of the polyline is added separately so that each one gets its own
                // tag.
                DetailCurveArray Dcs = Hi_TDwBase.CreatePolyCurve(m_Doc, PolyCv, m_Doc.ActiveView);
                foreach (DetailCurve dl in Dcs)
                {
                    daList.Add(dl);
                }
            }

            // Types are found by family name and type name. LoadTextFamilySymbol, called from
            // btn_OK_Click, loads this family and the red one first if the document lacks them.
            FamilySymbol fsGrey21 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "YJK_多行文字_浅灰", "YJK_文字2.1mm");
            FamilySymbol fsGrey42 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "YJK_多行文字_浅灰", "YJK_文字4.2mm");
            FamilySymbol fsGrey84 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "YJK_多行文字_浅灰", "YJK_文字8.4mm");
            FamilySymbol fsGrey28 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "YJK_多行文字_浅灰", "YJK_文字2.8mm");
            FamilySymbol fsGrey14 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "YJK_多行文字_浅灰", "YJK_文字1.4mm");

            // Counts the texts rotated by an arbitrary angle.
            int nRot = 0;
            foreach (Hi_DrawText drawText in lstText)
            {
                if (chk_DrawBasePlan.Checked == false)
                {
                    string strLay = dwyInfo.ReturnLayNameById(drawText.nObjID);
                    if (!strLay.Contains("dsp") && !strLay.Contains("SPRE")) continue;
                }
                prgDlg.SetValue((int)(nV * dRatio), "生成计算衬图");
                nV++;

                FamilySymbol sel = null;
                // Text height within 5 of 210 picks the small size and any other height the large
                // one. The sizes are 2.1/4.2 mm at 1:100, 4.2/8.4 mm at 1:50 and 1.4/2.8 mm at
                // 1:150; any other index falls back to the 1:100 sizes. For example, a height of
                // 208 at 1:50 picks 4.2 mm.
                if(Math.Abs(drawText.dHeight - 210.0) < 5) 
                {
                    if(cbx_DrawRatio.SelectedIndex==1) sel = fsGrey21;
                    else if (cbx_DrawRatio.SelectedIndex == 0) sel = fsGrey42;
                    else if (cbx_DrawRatio.SelectedIndex == 2) sel = fsGrey14;
                    else sel = fsGrey21;
                }
                else 
                {
                   if(cbx_DrawRatio.SelectedIndex==1) sel = fsGrey42;
                    else if (cbx_DrawRatio.SelectedIndex == 0) sel = fsGrey84;
                    else if (cbx_DrawRatio.SelectedIndex == 2) sel = fsGrey28;
                    else sel = fsGrey42;
                }
                // A family symbol has to be active before NewFamilyInstance can place it.
                if(!sel.IsActive)
                {
                    sel.Activate();
                }

                // Uses the centre of the text box, converted to project coordinates and then to a
                // Revit point.
                Mi_XYZ pt = drawText.GetMidCenPt();
                Hi_TPosPara.ChangeJdCoord(ref pt);
                XYZ point = Hi_TGeo.TransPt(pt);

                FamilyInstance instance = m_Doc.Create.NewFamilyInstance(point, sel, m_Doc.ActiveView);
                // If the angle, scaled by Mi_Angle.RTA, is within 1 of 90, the family's 90-degree
                // flag is switched on instead of rotating the text. Any other angle above 1e-6
                // rotates the instance by dAng about a vertical axis through its placement point.
                // Smaller angles leave the text as placed.
                if (Math.Abs(drawText.dAng * Mi_Angle.RTA - 90) < 1)
                {
                    Hi_TPara.SetParaValue(instance, "90度", 1);
                    Hi_TPara.SetParaValue(instance, "0度", 0);
                }
                else if (Math.Abs(drawText.dAng) > 0.000001)
                {
                    XYZ pEnd1 = new XYZ(point.X, point.Y, point.Z + 10);
                    Line lCenter = Line.CreateBound(point, pEnd1);
                    ElementTransformUtils.RotateElement(m_Doc, instance.Id, lCenter, drawText.dAng);
                    nRot++;
                }

                // Spaces are removed before the value is written to the first-line parameter.
                Hi_TPara.SetParaValue(instance, "第一行", drawText.strValue.Replace(" ", ""));
                daList.Add(instance);
            }

            // Multi-line texts use the red family, with the same size rules as the single-line
            // texts above.
            FamilySymbol fsRed21 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "M_多行文字_Red", "YJK_文字2.1mm");
            FamilySymbol fsRed42 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "M_多行文字_Red", "YJK_文字4.2mm");
            FamilySymbol fsRed84 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "M_多行文字_Red", "YJK_文字8.4mm");
            FamilySymbol fsRed14 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "M_多行文字_Red", "YJK_文字1.4mm");
            FamilySymbol fsRed28 = Hi_TFamily.FindFamilySymbolByName(m_Doc, "M_多行文字_Red", "YJK_文字2.8mm");


            foreach (Hi_DrawText drawMText in lstMText)
            {
                if (chk_DrawBasePlan.Checked == false)
                {
                    string strLay = dwyInfo.ReturnLayNameById(drawMText.nObjID);
                    if (!strLay.Contains("dsp") && !strLay.Contains("SPRE")) continue;
                }
                prgDlg.SetValue((int)(nV * dRatio), "生成计算衬图");
                nV++;

                FamilySymbol sel = null;
                if (Math.Abs(drawMText.dHeight - 210.0) < 5)
                {
                    if (cbx_DrawRatio.SelectedIndex == 1) sel = fsRed21;
                    else if (cbx_DrawRatio.SelectedIndex == 0) sel = fsRed42;
                    else if (cbx_DrawRatio.SelectedIndex == 2) sel = fsRed14;
                    else sel = fsRed21;
                }
                else
                {
                    if (cbx_DrawRatio.SelectedIndex == 1) sel = fsRed42;
                    else if (cbx_DrawRatio.SelectedIndex == 0) sel = fsRed84;
                    else if (cbx_DrawRatio.SelectedIndex == 2) sel = fsRed28;
                    else sel = fsRed42;
                }

                if (!sel.IsActive)
                {
                    sel.Activate();
                }

                Mi_XYZ pt = drawMText.GetMidCenPt();
                Hi_TPosPara.ChangeJdCoord(ref pt);
                XYZ point = Hi_TGeo.TransPt(pt);

                FamilyInstance instance = m_Doc.Create.NewFamilyInstance(point, sel, m_Doc.ActiveView);

                if (Math.Abs(drawMText.dAng * Mi_Angle.RTA - 90) < 1)
                {
                    Hi_TPara.SetParaValue(instance, "90度", 1);
                    Hi_TPara.SetParaValue(instance, "0度", 0);
                }
                else if (Math.Abs(drawMText.dAng) > 0.000001)
                {
                    XYZ pEnd1 = new XYZ(point.X, point.Y, point.Z + 10);
                    Line lCenter = Line.CreateBound(point, pEnd1);
                    ElementTransformUtils.RotateElement(m_Doc, instance.Id, lCenter, drawMText.dAng);
                    nRot++;
                }

                // The family has five line parameters, so lines after the fifth are dropped.
                List<string> lstLinePara = new List<string> {"第一行", "第二行", "第三行", "第四行", "第五行" };

                for (int i=0;i< drawMText.strMtValue.Count;i++)
                {
                    if (i <= 4)
                    {
                        Hi_TPara.SetParaValue(instance, lstLinePara[i], drawMText.strMtValue[i].Replace(" ", ""));
                    }
                }

                daList.Add(instance);
            }

            foreach (Element el in daList)
            {
                prgDlg.SetValue(100, "刷新计算衬图");
                List<string> lstTag = new List<string> { "YJKCT" };
                // The tag is what DeleteLinerDraw looks for, so any element created without it
                // would survive a delete.
                Hi_TPara.AddElementEntity(el, "YJKCT", lstTag, lstTag);
            }

            prgDlg.Close();
            prgDlg.Dispose();
            Hi_CstDwyInfo.CloseCstDwy();

            // Regenerates the document so that the new elements and their parameter values take
            // effect in the view.
            m_Doc.Regenerate();

            MessageBox.Show("生成完毕!");
        }

        /// <summary>
        /// Looks up the light-grey text family and, if it is not in the document, loads it from the
        /// program folder's family subfolder; the red family is handled the same way. It has to run
        /// inside a transaction, and it returns the grey family.
        /// </summary>
        private Family LoadTextFamilySymbol()
        {
            Family revFamily = Hi_TFamily.FindFamilyByName(m_Doc, "YJK_多行文字_浅灰", "");
            if (revFamily == null)
            {
                string strPath = Hi_TFilePath.ReturnProgramPath() + @"Family\文字族\YJK_多行文字_浅灰.rfa";
                m_Doc.LoadFamily(strPath, out revFamily);
            }
            // The multi-line texts take the red family, loaded the same way.
            Family famRed = Hi_TFamily.FindFamilyByName(m_Doc, "M_多行文字_Red", "");
            if (famRed == null)
            {
                m_Doc.LoadFamily(Hi_TFilePath.ReturnProgramPath() + @"Family\文字族\M_多行文字_Red.rfa", out famRed);
            }
            return revFamily;
        }

        /// <summary>
        /// Opens its own transaction, so the caller must not already hold one. It deletes the
        /// detail-component family instances and curve elements in the active view whose tag lookup
        /// returns anything other than "NULL", which are the elements DrawLinerPic tagged.
        /// </summary>
        public void DeleteLinerDraw()
        {
            Transaction t = Hi_TSystem.TransStart(m_Doc, "YJKTrans");
            FilteredElementCollector fec = new FilteredElementCollector(m_Doc, m_Doc.ActiveView.Id);
            ICollection<Element> elems = fec.OfClass(typeof(FamilyInstance)).OfCategory(BuiltInCategory.OST_DetailComponents).ToElements();
            foreach (Element el in elems)
            {
                string strValue = Hi_TPara.GetElementEntity(el, "YJKCT", "YJKCT");
                if (strValue != "NULL")
                {
                    m_Doc.Delete(el.Id);
                }
            }

            FilteredElementCollector fecCurve = new FilteredElementCollector(m_Doc, m_Doc.ActiveView.Id);
            ICollection<Element> elemsCurve = fecCurve.OfClass(typeof(CurveElement)).ToElements();
            foreach (Element el in elemsCurve)
            {
                string strValue = Hi_TPara.GetElementEntity(el, "YJKCT", "YJKCT");
                if (strValue != "NULL")
                {
                    m_Doc.Delete(el.Id);
                }
            }
             Hi_TSystem.TransEnd(t);
        }

        /// <summary>
        /// Stops with a message if no floor is checked, or if the active view is a 3D view.
        /// Otherwise it draws every checked floor's file inside one transaction.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            List<string> lstDwyPath = FindDwyPath();
            if (lstDwyPath.Count == 0) 
            {
                MessageBox.Show("计算数据未找到，请在YJK软件计算结果中导出图形结果!");
                return;
            }

            View3D activeView = m_Doc.ActiveView as View3D;
            if (activeView != null)
            {
                MessageBox.Show("请切换到平面视图生成计算信息!");
                return;
            }

            string strMsgBox = "";
            Transaction t = Hi_TSystem.TransStart(m_Doc, "YJKTrans");
            if (lstDwyPath.Count != 0)
            {
               // Loads the light-grey and the red text family if they are missing, before
               // DrawLinerPic looks up their types.
               LoadTextFamilySymbol();
            }
            string strYjkPathStart = Hi_TFilePath.ReturnYjkPath(m_Doc.PathName);
            // Read once per click, before any file is drawn.
            Hi_TPosPara.ReadParaFromTxt(m_Doc);
            foreach (string strDwyPath in lstDwyPath)
            {
                // Files missing at this point are skipped and collected, and a single message is
                // shown after the transaction ends.
                if (!File.Exists(strDwyPath + ".dwy"))
                {
                    strMsgBox += strDwyPath + "\r\n";
                    continue;
                }
                DrawLinerPic(strDwyPath);
            }
            Hi_TSystem.TransEnd(t);
            if (strMsgBox != "")
            {
                MessageBox.Show("计算数据未找到，请在YJK软件计算结果中导出图形结果!");
                return;
            }
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ExportHelp_Click(object sender, EventArgs e)
        {
            // Modal, so the floor dialog waits until the help dialog is closed.
            Hi_DlgCalcInfoTip frm = new Hi_DlgCalcInfoTip();
            frm.ShowDialog();
        }

    }
}
