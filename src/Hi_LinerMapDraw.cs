/*
 * Imports entities read from an external drawing file into a Revit view as detail curves, filled
 * regions, dimensions and text family instances, and removes them again. DrawLinerPic opens the
 * source data and then, inside one transaction, runs the drawing method for each content kind
 * enabled in Hi_LinerMapPara.bContent. Each drawing method filters by layer, copies the geometry
 * and optionally converts it through m_Bopera. It then scales and offsets the geometry with the
 * Change*Dirction helpers before creating Revit elements. Every created element is stamped with
 * m_Flag through Hi_TPara.AddElementEntity, and DeleteLinerPic later finds elements in a view by
 * reading that same flag back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using RevitGeo;
using RevitTool;
using RevitData;

namespace RevitTemplete
{
    public class Hi_LinerMapDraw
    {
        private Hi_TCommandData m_Cmd = null;
        private Hi_LinerMapPara m_Para;
        private Hi_CstDwyInfo m_cDwy;
        private Autodesk.Revit.DB.View m_curViewPlan;
        /// <summary>
        /// Tag written onto every element this class creates and read back by DeleteLinerPic; if it
        /// is changed with SetFlagString between drawing and deleting, elements drawn earlier are
        /// no longer found.
        /// </summary>
        private String m_Flag = "NORRATROLineMap";                                                   //设置的相同标记
        private Hi_TDlgProgressBar dlgPb;
        /// <summary>
        /// Cache of line styles keyed by the name built in CreateLineStyle, so an equal weight and
        /// color share one style for the lifetime of this object.
        /// </summary>
        private Dictionary<string,GraphicsStyle> LnStyle=new Dictionary<string, GraphicsStyle>(); //创建的线性
        /// <summary>
        /// Set fresh by DrawLinerPic; the drawing methods read isNeedChange and CvY2R from it, so
        /// they must not run before it is assigned.
        /// </summary>
        public Hi_TBasePoint m_Bopera;                                                                   //坐标转换
        /// <summary>
        /// Leaves m_Para null, so this instance serves deletion and point picking; DrawLinerPic
        /// needs the constructor that takes the parameters.
        /// </summary>
        public Hi_LinerMapDraw( Hi_TCommandData cmd)
        {
            m_Cmd = cmd;
        }
        public Hi_LinerMapDraw( Hi_TCommandData cmd, Hi_LinerMapPara lnPara)
        {
            m_Cmd = cmd;
            m_Para = lnPara;
        }
        public void SetFlagString(string strFlag)
        {
            m_Flag = strFlag;
        }
        public void SetCurrentView(ViewPlan view)
        {
            this.m_curViewPlan = view;
        }
        /// <summary>
        /// Prompts the user to pick a point and returns it converted through Hi_TGeo.TransPt.
        /// </summary>
        public Mi_XYZ PickInsertPoint()
        {
            Selection selection = m_Cmd.uiDoc.Selection;
            XYZ ptPicked = selection.PickPoint("请选择插入点");
            return Hi_TGeo.TransPt(ptPicked);
        }
        /// <summary>
        /// Does nothing when the source file is missing. The order matters: m_Bopera and m_cDwy
        /// must exist before any drawing method runs, and the source data is closed only after the
        /// transaction ends. bContent is read by index 0 to 5, so it needs at least six entries.
        /// </summary>
        public void DrawLinerPic(Autodesk.Revit.DB.View vPlan)
        {
            if (!File.Exists(m_Para.strDwyPath)) return;

            m_Bopera = new Hi_TBasePoint(m_Cmd);
            LoadDwyInfo();                                                                   //加载CAD中数据

            dlgPb = new Hi_TDlgProgressBar();
            dlgPb.Show();

            m_curViewPlan = vPlan;
            // All enabled content is created inside this single transaction, so it is committed
            // together.
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans");

            if (m_Para.bContent[0])
            {
                DrawLineInfo();                                                              //绘制直线
            }
            if(m_Para.bContent[1])
            {
                DrawPolyLineInfo();                                                        //绘制多段线
            }
            if (m_Para.bContent[2])
            {
                DrawLineText(true);                                                        //绘制单行文字
            }
            if(m_Para.bContent[3])
            {
                DrawLineText(false);                                                       //绘制多行文字
            }
            if (m_Para.bContent[4])
            {
                DrawFilledRegionInfo();                                                      //绘制填充
            }
            if (m_Para.bContent[5])
            {
                DrawDimensionInfo();                                                         //绘制尺寸标准
            }

            Hi_TSystem.TransEnd(trans);

            dlgPb.Close();
            dlgPb.Dispose();

            CloseDwyInfo();
        }
        /// <summary>
        /// Deletes every element collected for m_curViewPlan whose m_Flag entity does not read
        /// "NULL" and returns how many were deleted; m_curViewPlan must already be set by
        /// SetCurrentView, DrawLinerPic or DelActivePic.
        /// </summary>
        public int DeleteLinerPic()                                           //删除当前视图中的衬图
        {
            var collector = new FilteredElementCollector(m_Cmd.Doc, m_curViewPlan.Id);
            var lstElement = collector.ToElements().ToList();
            var trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans");

            int nCountDel = 0;
            foreach (var element in lstElement)
            {
                // Each element is handled in its own try, so an element that fails to read or
                // delete is skipped and the rest are still processed.
                try
                {
                    String strFlagValue = Hi_TPara.GetElementEntity(element, m_Flag, m_Flag);
                    if (strFlagValue != "NULL")
                    {
                        m_Cmd.Doc.Delete(element.Id);
                        nCountDel++;
                    }
                    else
                    {
                        continue;
                    }
                }
                catch (Exception)
                {

                }
            }

            Hi_TSystem.TransEnd(trans);

           return nCountDel;
        }

        /// <summary>
        /// Targets the active view only when it is a ViewPlan; any other view type returns without
        /// deleting anything.
        /// </summary>
        public void DelActivePic()
        {
            this.m_curViewPlan = m_Cmd.Doc.ActiveView as ViewPlan;
            if (m_curViewPlan == null) return;

            DeleteLinerPic();
        }
        private void LoadDwyInfo()                                                          //加载CAD中数据
        {
            // Drops the last four characters of the path, such as a dot and a three-letter
            // extension, before handing it to OpenCstDwy; ReturnLayNames in Hi_LinerMapPara does
            // the same.
            string strPath = m_Para.strDwyPath.Substring(0,m_Para.strDwyPath.Length-4);
            Hi_CstDwyInfo.OpenCstDwy(strPath);
            this.m_cDwy = Hi_CstDwyInfo.LoadCstDwyInfo();
        }
        private void CloseDwyInfo()                                                         //关闭CAD中数据
        {
            Hi_CstDwyInfo.CloseCstDwy();
        }
        /// <summary>
        /// Line weight is the source thickness divided by 18 and truncated, with a floor of 1: 50
        /// gives 2, and 10 gives 0, which becomes 1. The style name combines weight and RGB and
        /// serves as the cache key, so a repeated pair returns the cached style instead of creating
        /// another.
        /// </summary>
        private GraphicsStyle CreateLineStyle(int nThick, System.Drawing.Color dcColor)             //创建线性
        {
            int npThick = (int)(nThick / 18.0);
            

            if (npThick == 0)
            {
                npThick = 1;
            }
            string strName = "线宽：" + npThick.ToString();
            strName += "颜色：R" + dcColor.R.ToString() + "G" + dcColor.G.ToString() + "B" + dcColor.B.ToString();
            if (LnStyle.ContainsKey(strName)) return LnStyle[strName];
            GraphicsStyle gstyle = Hi_TDwBase.CreateGraphicsStyle(m_Cmd.Doc, strName);
            gstyle.GraphicsStyleCategory.SetLineWeight(npThick, GraphicsStyleType.Projection);
            // White is drawn as black; the name still holds the white RGB, so the cache key keeps
            // this style apart from a real black one.
            if (dcColor.ToArgb() == System.Drawing.Color.White.ToArgb())
                dcColor = System.Drawing.Color.Black;
            Color color = new Color(dcColor.R, dcColor.G, dcColor.B);
            gstyle.GraphicsStyleCategory.LineColor = color;
            LnStyle.Add(strName, gstyle);

            return gstyle;
        }
        private void DrawLineInfo()                                                         //绘制线条
        {
            List<Hi_DrawCurve> drawCv = m_cDwy.ReturnLine();
            int nCount = drawCv.Count;
            // Percent step per item for the progress bar: with 4 curves the bar shows 0, 25, 50
            // and 75. With no curves the step is never used because the loop does not run.
            double dStage = 100.0 / nCount;
            int i = 0;

            foreach (Hi_DrawCurve curve in drawCv)
            {
                dlgPb.SetValue((int)(i * dStage), "生成线条内容");
                i++;

                string strLayer = m_cDwy.ReturnLayNameById(curve.nObjID);
                if (!m_Para.strLays.Contains(strLayer)) continue;

                List<DetailCurve> curDetail = new List<DetailCurve>();
                // Copied so the conversion, scaling and translation below do not alter the data
                // held by m_cDwy.
                Mi_Curve CvDetail = curve.Cv.Copy();
                if (m_Bopera.isNeedChange)                  //坐标修改
                    CvDetail = m_Bopera.CvY2R(CvDetail);
                ChangeCvDirction(ref CvDetail);
                // An arc whose two end points coincide within 1 unit is a full circle. It is drawn
                // as two half arcs that share the left and right points of the circle, one passing
                // through the top point and one through the bottom point.
                if (CvDetail.IsArc && CvDetail.EndPoint1.Equal2D(CvDetail.EndPoint2, 1))
                {
                    Mi_Arc ar = CvDetail as Mi_Arc;
                    double dRadius = ar.EndPointC.Distance3D(ar.EndPoint1);
                    Mi_XYZ ptN1 = ar.EndPointC + new Mi_XYZ(dRadius * -1, 0, 0);
                    Mi_XYZ ptN2 = ar.EndPointC + new Mi_XYZ(dRadius, 0, 0);
                    Mi_XYZ ptN3 = ar.EndPointC + new Mi_XYZ(0, dRadius, 0);
                    Mi_XYZ ptN4 = ar.EndPointC + new Mi_XYZ(0, dRadius * -1, 0);
                    XYZ p1 = Hi_TGeo.TransPt(ptN1);
                    XYZ p2 = Hi_TGeo.TransPt(ptN2);
                    XYZ p3 = Hi_TGeo.TransPt(ptN3);
                    XYZ p4 = Hi_TGeo.TransPt(ptN4);
                    Arc arRevit1 = Arc.Create(p1, p2, p3);                                                            //开始-前-结束
                    Arc arRevit2 = Arc.Create(p1, p2, p4);
                    DetailCurve dC1 = m_Cmd.Doc.Create.NewDetailCurve(m_curViewPlan, arRevit1);
                    DetailCurve dC2 = m_Cmd.Doc.Create.NewDetailCurve(m_curViewPlan, arRevit2);
                    curDetail.Add(dC1);
                    curDetail.Add(dC2);
                }
                else
                {
                    // Non-closed curves shorter than 5 units after scaling are skipped and produce
                    // no element.
                    if (CvDetail.Length() < 5) continue;
                    DetailCurve dc = Hi_TDwBase.CreateLine(m_Cmd.Doc, CvDetail, m_curViewPlan);
                    curDetail.Add(dc);
                }

                foreach (DetailCurve dc in curDetail)
                {
                    
                    // Every detail curve made from one source entity gets the same color and
                    // weight, both taken from that entity.
                    System.Drawing.Color dColor = Hi_CstDwyInfo.ReturEntColorByID(curve.nObjID);

                    dc.LineStyle = CreateLineStyle(curve.nWidth, dColor);

                    List<string> lstLF = new List<string>() { m_Flag };
                    Hi_TPara.AddElementEntity(dc, m_Flag, lstLF, lstLF);
                }

            }
        }
        private void DrawPolyLineInfo()                                                             //绘制多线段
        {
            List<Hi_DrawPolyCurve> drawCps = m_cDwy.ReturnPoly();
            int nCount = drawCps.Count;
            double dStage = 100.0 / nCount;
            int i = 0;

            foreach (Hi_DrawPolyCurve curPolyCurve in drawCps)
            {
                dlgPb.SetValue((int)(i * dStage), "生成多段线内容");
                i++;

                string strLayer = m_cDwy.ReturnLayNameById(curPolyCurve.nObjID);
                if (!m_Para.strLays.Contains(strLayer)) continue;

                Mi_PolyCurve pcDetail = curPolyCurve.Pc.Copy();
                if (m_Bopera.isNeedChange)                  //坐标修改
                    pcDetail = m_Bopera.CvY2R(pcDetail);
                ChangePcDirction(ref pcDetail);
                // Poly curves left with no segments are skipped before any element is created.
                if (pcDetail.SegNum == 0) continue;

                DetailCurveArray detailArray = Hi_TDwBase.CreatePolyCurve(m_Cmd.Doc, pcDetail, m_curViewPlan);
                foreach (DetailCurve dc in detailArray)
                {
                    System.Drawing.Color dColor = Hi_CstDwyInfo.ReturEntColorByID(curPolyCurve.nObjID);

                    // Only the first entry of dWidthS, truncated to an int, sets the weight for
                    // all segments of the poly curve.
                    dc.LineStyle = CreateLineStyle((int)curPolyCurve.dWidthS[0], dColor);

                    List<string> lstLF = new List<string> { m_Flag };
                    Hi_TPara.AddElementEntity(dc, m_Flag, lstLF, lstLF);
                }
                
            }
        }
        private void DrawFilledRegionInfo()                                                 //绘制填充
        {
            List<Hi_DrawHatch> drawHatchs = m_cDwy.ReturnHatch();
            int nCount = drawHatchs.Count;
            double dStage = 100.0 / nCount;
            int i = 0;

            foreach(Hi_DrawHatch drawHatch in drawHatchs)
            {
                dlgPb.SetValue((int)(i * dStage), "生成填充");
                i++;

                string strLayer = m_cDwy.ReturnLayNameById(drawHatch.nObjID);
                if (!m_Para.strLays.Contains(strLayer)) continue;

                // Every hatch uses the same grey regardless of the source color, and the region
                // type is requested from Hi_TDwBase once per hatch.
                Color color = new Color(192, 192, 192);
                FilledRegionType frt = Hi_TDwBase.CreateFilledRegionType(m_Cmd.Doc, color, "NULL");
                Mi_Area areaFill =  drawHatch.Area.Copy();
                if (m_Bopera.isNeedChange)                  //坐标修改
                    areaFill = m_Bopera.CvY2R(areaFill);
                ChangePcDirction(ref areaFill);
                var arFill = Hi_TDwBase.CreateHatch(m_Cmd.Doc, areaFill, frt, m_curViewPlan);
                List<string> lstLF = new List<string> { m_Flag };
                Hi_TPara.AddElementEntity(arFill, m_Flag, lstLF, lstLF);
            }
        }
        private void DrawDimensionInfo()                                                    //绘制尺寸
        {
            List<Hi_DrawDim> drawDims = m_cDwy.ReturnDim();
            // Returns before drawDims[0] is read, since the dimension type below takes its color
            // from that entry.
            if (drawDims.Count() == 0) return;

            System.Drawing.Color dColor = Hi_CstDwyInfo.ReturEntColorByID(drawDims[0].nObjID);
            // One dimension type serves all dimensions, colored from the first dimension's entity.
            DimensionType dimT = Hi_TDwBase.CreateDimensionType(m_Cmd.Doc, "衬图尺寸标注", new Color(dColor.R, dColor.G, dColor.B), "宋体", 2, 0.7);
            int nCount = drawDims.Count;
            double dStage = 100.0 / nCount;
            int i = 0;

            foreach (Hi_DrawDim drawDim in drawDims)
            {
                dlgPb.SetValue((int)(i * dStage), "生成尺寸标注内容");
                i++;

                string strLayer = m_cDwy.ReturnLayNameById(drawDim.nObjID);
                if (!m_Para.strLays.Contains(strLayer)) continue;


                // The dimension line is the measured line pt1–pt2 moved sideways onto ptLn: with
                // pt1 (0,0), pt2 (100,0) and ptLn (50,20), the foot is (50,0), the shift is
                // (0,20), and the line becomes (0,20)–(100,20). drawDim.strValue is passed as the
                // dimension text.
                Mi_Line ln = new Mi_Line(drawDim.pt1, drawDim.pt2);
                Mi_XYZ ptFoot = ln.GetFoot(drawDim.ptLn);
                Mi_XYZ deltaV = drawDim.ptLn - ptFoot;
                Mi_Curve CvDetail = ln.TranslateBy(deltaV).Copy();

                if (m_Bopera.isNeedChange)                  //坐标修改
                    CvDetail = m_Bopera.CvY2R(CvDetail);
                ChangeCvDirction(ref CvDetail);
                Dimension dim = Hi_TDwBase.CreateDimension(m_Cmd.Doc, CvDetail.EndPoint1, CvDetail.EndPoint2, drawDim.strValue, dimT);
                List<string> lstLF = new List<string> { m_Flag };
                Hi_TPara.AddElementEntity(dim, m_Flag, lstLF, lstLF);
            }
        }
        /// <summary>
        /// Places each text as an instance of one of two text families: the vertical family for
        /// text at about 90 degrees, the horizontal one otherwise. A type is chosen by text height,
        /// and the text is written into the line parameters.
        /// </summary>
        private void DrawLineText(bool bSingle)                                                 //绘制单行文字或多行文字
        {
            List<Hi_DrawText> drawText = new List<Hi_DrawText>();
            if (bSingle)
            {
                drawText = m_cDwy.ReturnText();
            }
            else
            {
                drawText = m_cDwy.ReturnMText();
            }

            // Returns before loading any family when there is nothing to place.
            if (drawText.Count() == 0) return;
            Family fsY = LoadTextFamilySymbolVb();
            Family fsH =  LoadTextFamilySymbolHb();

            int nCount = drawText.Count;
            double dStage = 100.0 / nCount;
            int i = 0;

            foreach (Hi_DrawText curText in drawText)
            {
                dlgPb.SetValue((int)(i * dStage), "生成文字内容");
                i++;

                //每一个文字只有绑定在一个族类型之中
                string strLayer = m_cDwy.ReturnLayNameById(curText.nObjID);
                if (!m_Para.strLays.Contains(strLayer)) continue;

                // dAng times Mi_Angle.RTA within 1 of 90 selects the vertical family; if the
                // chosen family could not be found or loaded, the text is skipped.
                Family fs = Math.Abs(curText.dAng * Mi_Angle.RTA - 90) < 1 ? fsY : fsH;
                if (fs == null) continue;

                string strTextType = null;
                // Height picks the type name: 120 gives 文字1.0mm, 200 gives 文字2.0mm, 280 gives
                // 文字2.5mm, and anything above 300 gives 文字4.0mm. If the family has no type of that
                // name, the text is skipped.
                if (curText.dHeight <= 150)
                {
                    strTextType = "文字1.0mm";
                }
                else if(curText.dHeight <= 225)
                {
                    strTextType = "文字2.0mm";
                }
                else if (curText.dHeight <= 300)
                {
                    strTextType = "文字2.5mm";
                }
                else
                {
                    strTextType = "文字4.0mm";
                }

                FamilySymbol fsText = null;
                foreach (ElementId itemId in fs.GetFamilySymbolIds())
                {
                    FamilySymbol fsItem = m_Cmd.Doc.GetElement(itemId) as FamilySymbol;
                    if (fsItem.Name != strTextType) continue;
                    fsText = fsItem;
                    break;
                }

                if (fsText == null) continue;

                // Revit requires a family symbol to be active before an instance of it can be
                // placed.
                if (!fsText.IsActive)
                    fsText.Activate();

                Mi_XYZ pt = curText.TextPt.Copy();
                if (m_Bopera.isNeedChange)                  //坐标修改
                    pt = m_Bopera.CvY2R(pt);
                ChangeJdDirction( ref pt);

                XYZ ptInsert = Hi_TGeo.TransPt(pt);
                // Multi-line text without a line list is skipped here, before any instance is
                // created.
                if (!bSingle && curText.strMtValue == null) continue;
                FamilyInstance fiText = m_Cmd.Doc.Create.NewFamilyInstance(ptInsert, fsText, m_curViewPlan);
                if (bSingle)
                {
                    // Ordinary spaces become ideographic spaces (U+3000) before the value is
                    // written.
                    string strValue = curText.strValue.Replace(" ", "\u3000");
                    Hi_TString.SwitchRebarGradeText(ref strValue);                        //f换钢筋强度符号
                    TextAlignType(curText.wdAlign, fiText);
                    Hi_TPara.SetParaValue<string>(fiText, "第一行", strValue);
                }
                else
                {
                    List<string> strLists = new List<string>{"第一行", "第二行","第三行","第四行","第五行"
                    , "第六行","第七行","第八行","第九行","第十行" };
                    // Only the first ten lines are written: with 12 lines, entries 0 to 9 go to
                    // list indices 9 down to 0, and entries 10 and 11 are dropped.
                    for (int nj = 0; nj < curText.strMtValue.Count; nj++)
                    {
                        if (nj <= 9)
                        {
                            string strValue = curText.strMtValue[nj].Replace(" ", "\u3000");
                            Hi_TString.SwitchRebarGradeText(ref strValue);
                            TextAlignType(curText.wdAlign, fiText);
                            // Lines are written in reverse. With 3 lines, entry 0 goes to 第三行 and
                            // entry 2 goes to 第一行, so the last written line fills 第一行.
                            Hi_TPara.SetParaValue<string>(fiText, strLists[Math.Min(curText.strMtValue.Count, 10) - nj - 1], strValue);
                        }
                    }
                }

                //文字需要旋转：不允许族文字旋转，需要角度为零时不旋转
                if (Math.Abs(curText.dAng) > 0.000001 && (fsY == null || fs.Id != fsY.Id))
                {
                    // Instances of the vertical family are not rotated. The axis is a vertical
                    // line from the insertion point 10 units up, and RotateElement takes dAng in
                    // radians.
                    XYZ pt1 = new XYZ(ptInsert.X, ptInsert.Y, ptInsert.Z + 10);
                    Autodesk.Revit.DB.Line line2 = Autodesk.Revit.DB.Line.CreateBound(ptInsert, pt1);
                    ElementTransformUtils.RotateElement(m_Cmd.Doc, fiText.Id, line2, curText.dAng);

                }


                // Stamping with m_Flag is what lets DeleteLinerPic remove this text later.
                List<string> lstLF = new List<string> { m_Flag };
                Hi_TPara.AddElementEntity(fiText, m_Flag, lstLF, lstLF);
            }
        }
        /// <summary>
        /// Looks for the family by name in the document and loads it from the program's Family
        /// folder only when it is absent. The result can still be null, in which case the caller
        /// skips the text.
        /// </summary>
        private Family LoadTextFamilySymbolVb()
        {
            Family fs = Hi_TFamily.FindFamilyByName(m_Cmd.Doc, "垂直黑色文字", "");
            if (fs == null)
            {
                string strFamilyPath = Hi_TFilePath.ReturnProgramPath() + @"Family\文字族\垂直黑色文字.rfa";
                m_Cmd.Doc.LoadFamily(strFamilyPath, out fs);
            }
            return fs;
        }
        /// <summary>
        /// Same lookup and load as LoadTextFamilySymbolVb, for the horizontal text family.
        /// </summary>
        private Family LoadTextFamilySymbolHb()
        {
            Family fs = Hi_TFamily.FindFamilyByName(m_Cmd.Doc, "水平黑色文字", "");
            if (fs == null)
            {
                string strFamilyPath = Hi_TFilePath.ReturnProgramPath() + @"Family\文字族\水平黑色文字.rfa";
                m_Cmd.Doc.LoadFamily(strFamilyPath, out fs);
            }
            return fs;
        }
        /// <summary>
        /// Sets the nine visibility parameters so that only the one paired with nAlign is 1. Codes
        /// 16, 32 and 48 map to 右上, 右中 and 右下; 17, 33 and 49 to 中上, 中中 and 中下; 18, 34 and 50 to 左上,
        /// 左中 and 左下. A code not in the table sets all nine to 0.
        /// </summary>
        private void TextAlignType(int nAlign,FamilyInstance fiText)                                                //修改单行文字族的参数
        {
            int[] nAligns = new int[9]{16, 32, 48, 17, 33, 49, 18, 34, 50};
            string[] strAligns = new string[9] {"右上可见","右中可见","右下可见","中上可见","中中可见","中下可见"
            ,"左上可见","左中可见","左下可见"
            };

            for(int i=0;i<9;i++)
            {
                string strParaName = strAligns[i];
                if(nAligns[i] == nAlign)
                {

                    Hi_TPara.SetParaValue<int>(fiText, strParaName, 1);
                }
                else
                {

                    Hi_TPara.SetParaValue<int>(fiText, strParaName, 0);
                }
            }
        }
        /// <summary>
        /// Scales the point by Ratio, then adds the offset (dX, dY): with Ratio 2 and offset (10,
        /// 0), the point (5,5) becomes (20,10).
        /// </summary>
        private void ChangeJdDirction(ref Mi_XYZ pt)                                    //界顶按照比例缩放
        {
            pt.SetX(pt.X * m_Para.Ratio);
            pt.SetY(pt.Y * m_Para.Ratio);
            Mi_XYZ pt1 = new Mi_XYZ(m_Para.dX, m_Para.dY, 0);
            pt = pt + pt1;
        }
        /// <summary>
        /// Same scale-then-offset as ChangeJdDirction, applied to a curve; the result of
        /// TranslateBy is assigned back to cv through ref.
        /// </summary>
        private void ChangeCvDirction(ref Mi_Curve cv)
        {
            Mi_XYZ pt1 = new Mi_XYZ(m_Para.dX, m_Para.dY, 0);
            cv.ZoomRatio(m_Para.Ratio);
            cv= cv.TranslateBy(pt1);
        }
        /// <summary>
        /// Scales the poly curve by Ratio and shifts it by (dX, dY), in the same order as for
        /// points and curves.
        /// </summary>
        private void ChangePcDirction(ref Mi_PolyCurve pc)
        {
            Mi_XYZ pt1 = new Mi_XYZ(m_Para.dX, m_Para.dY, 0);
            pc.ZoomRatio(m_Para.Ratio);
            pc.TranslateBy(pt1);
        }
        /// <summary>
        /// Overload with the same scale-then-offset, used for hatch areas.
        /// </summary>
        private void ChangePcDirction(ref Mi_Area pc)
        {
            Mi_XYZ pt1 = new Mi_XYZ(m_Para.dX, m_Para.dY, 0);
            pc.ZoomRatio(m_Para.Ratio);
            pc.TranslateBy(pt1);
        }
    }
}
