/*
 * Places exported structural drawing files into Revit plan views, floor by floor. The constructor
 * loads the Hi_BuildProject for the path derived from the document's file, creates one
 * Hi_LinerMapPara per floor, and then fills m_bpList with the fill names already in use, so that
 * list is ready before IntiParaPathValue filters layers against it. The level and view list
 * methods put a placeholder entry first, and GetShowDwyInfo returns placeholder text when no file
 * exists. OnDraw checks a row for those same placeholder strings and skips it, otherwise it finds
 * or creates the plan view and draws that floor's parameters into it. DeleteDraw sets the same
 * per-type flag string before deleting from the active plan view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace RevitTemplete
{
    public class Hi_OperaDrawingDwy
    {
        RevitTool.Hi_TCommandData m_tCmd;
        /// <summary>
        /// Project data for the path derived from the document, and every floor count and floor
        /// lookup in this class goes through it.
        /// </summary>
        RevitData.Hi_BuildProject m_bdrPrj;
        //保存图框映射图元
        List<Hi_LinerMapPara> m_lnPara = new List<Hi_LinerMapPara>();

        //设置填充名列表
        List<string> m_bpList = new List<string>();
        public Hi_OperaDrawingDwy( RevitTool.Hi_TCommandData cmd)
        {
            m_tCmd = cmd;
            string strPath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_tCmd.Doc.PathName);
            m_bdrPrj = RevitData.Hi_BuildProject.BdrProjectInfo(strPath, false);
            //初始化
            for (int n = 0; n < ReturnFloorNum(); n++)
            {
                // The list index is the floor index, starting at 0, and OnDraw reads entry nFlrNo
                // - 1, so floor numbers are treated as starting at 1.
                Hi_LinerMapPara lnPara = new Hi_LinerMapPara();
               
                m_lnPara.Add(lnPara);
            }
            //覆盖本次填充名
            ReturnBaseMap();

        }
        public int ReturnFloorNum()
        {
            return m_bdrPrj.FloorNum();
        }

        /// <summary>
        /// Index 0 is always the placeholder entry. The remaining entries name plan views whose
        /// generating level name equals levName exactly, since string.Equals here is ordinal and
        /// case-sensitive.
        /// </summary>
        public List<string> ReturnViewList(string levName)
        {
            List<string> strNameLst = new List<string>();
            strNameLst.Add("新建视图");
            var lstAllPlan = RevitTool.Hi_TView.ReturnViewPlanList(m_tCmd.Doc);

            List<ViewPlan> lstLevelPlan = lstAllPlan.Where(q => q.GenLevel.Name.Equals(levName)).ToList();

            strNameLst.AddRange(lstLevelPlan.ConvertAll(e => e.Name));
            return strNameLst;
        }

        public List<string> ReturnLevelList()
        {
            List<string> strNameLst = new List<string>();
            // The placeholder comes first, so index 0 never names a real level, and OnDraw rejects
            // any row that holds this text.
            strNameLst.Add("未找到标高");
            List<Level> levList = RevitTool.Hi_TLevel.FindDocumnetLevel(m_tCmd.Doc);
           
            strNameLst.AddRange(levList.ConvertAll(e => e.Name));

            return strNameLst;
        }

        /// <summary>
        /// Matches a floor to a Revit structural level by elevation rather than by name.
        /// </summary>
        public string ReturnLevelNameByEve(int nFlrIdx)
        {
            RevitData.Hi_BuildFloor bdrFlr = m_bdrPrj.FindBuildFloorByIdx(nFlrIdx);
            double dEve = bdrFlr.FloorInfo().LevelTop;
            List<Level> levList = RevitTool.Hi_TLevel.FindStructLevel(m_tCmd.Doc);
            // Level.Elevation is in Revit's internal feet, and multiplying by 304.8 gives
            // millimetres to compare with LevelTop within 100, where the first level inside that
            // range wins. For example, a level at 10 ft is 3048 mm, which is within 100 of a
            // LevelTop of 3000, so it matches, while a level at 3200 mm does not.
            Level level = levList.FirstOrDefault(e => Math.Abs(e.Elevation * 304.8 - dEve) < 100);
            
            if (level == null)
            {
                // This is the same placeholder that ReturnLevelList puts first, and OnDraw rejects
                // it.
                return "未找到标高";
             }
            return level.Name;
        }

        /// <summary>
        /// The type codes 0 to 3 are shared with GetDwyFilePath, GetShowDwyInfo, OnDraw and
        /// DeleteDraw. Any other code gives an empty name, so view names and flag strings built
        /// from it get no type prefix.
        /// </summary>
        public string ReturnTypeName(int nType)
        {
            //nType:0-梁，1-柱，2-墙， 3-板
            switch (nType)
            {
                case 0:
                    return "梁";
                case 1:
                    return "柱";
                case 2:
                    return "墙";
                case 3:
                    return "板";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Stores the floor's full drawing path and adds the layer names to draw. It needs m_bpList
        /// to be loaded already, which the constructor does, and nFlrIdx must lie within the
        /// per-floor list.
        /// </summary>
        public void IntiParaPathValue( int nFlrIdx, string strDwy)
        {
            string strYjk = RevitTool.Hi_TFilePath.ReturnYjkPath(m_tCmd.Doc.PathName);
            string strDwyPath = RevitTool.Hi_TFilePath.ReturnFilePath(strYjk, RevitTool.EN_FILETYPE.JGDWG);
             // strDwy is appended directly to the export folder path, the same way GetDwyFilePath
             // builds its file names.
             m_lnPara[nFlrIdx].strDwyPath = strDwyPath + strDwy;
            //保存图层信息列表
            List <string> strLayLst = m_lnPara[nFlrIdx].ReturnLayNames();
            // Layers already listed in m_bpList are skipped, except the edge-component fill layer,
            // which is still added when strDwy contains "Wall". For example, with that layer
            // listed, WallS05.dwy adds it but ColPlan05.dwy does not.
            for (int n = 0; n < strLayLst.Count; n++)
            {
                string strLay = strLayLst[n];
                if (!m_bpList.Contains(strLay) ||
                    (strDwy.Contains("Wall") && strLay == "边缘构件填充"))
                {
                    //新图层或增加墙边缘构件填充
                    m_lnPara[nFlrIdx].strLays.Add(strLay);
                }

            }
        }

        /// <summary>
        /// Rebuilds m_bpList from the settings XML under the project folder. If that file is
        /// missing, the list stays empty, and IntiParaPathValue then adds every layer.
        /// </summary>
        public void ReturnBaseMap()
        {
            m_bpList.Clear();
            string strPath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_tCmd.Doc.PathName);
            string strMapsPath = RevitTool.Hi_TFilePath.ReturnFloderPath(strPath) + "施工图设置\\DSevData_Plan.xml";

            if (!File.Exists(strMapsPath))
            {
                return;
            }
            XElement xElem = XElement.Load(strMapsPath);
            var objElementList = xElem.Elements();

            // Only direct children named abcC are read, and each one must carry a Value attribute.
            IEnumerable<string> values = from q in objElementList
                                         where q.Name == "abcC"
                                         select q.Attribute("Value").Value;

            foreach (string w in values)
            {
                // Keeps the text before the first '%', so a value "A%B" contributes "A".
                string strMap = w.Substring(0, w.IndexOf('%'));

                m_bpList.Add(strMap);
            }
        }

        /// <summary>
        /// Returns the full paths of the exported files that exist for one type and floor. The list
        /// may be empty but is never null.
        /// </summary>
        public List<string> GetDwyFilePath(int nType, int nFlrNo)
        {
            string strFilePath = "";
            string strPadTens = "";
            string strPadHundreds = "";
            // Floor numbers are zero-padded to the digit count of the floor total. With 12 floors,
            // floor 5 becomes "05" (BeamPlan05.dwy) and floor 12 stays "12". With 9 or fewer
            // floors, no padding is added.
            int nFlrNum = m_bdrPrj.FloorNum();
            if (nFlrNum > 9 && nFlrNum < 100)
            {
                if (nFlrNo > 9)
                {
                    strPadTens = "";
                }
                else
                {
                    strPadTens = "0";
                }    
            }
            // With 100 or more floors, numbers below 100 are padded to three digits, so 5 becomes
            // "005" and 42 becomes "042". Floor numbers of 100 and above get no padding.
            if (nFlrNum > 99)
            {
                //大于99层    
                if (nFlrNo < 10)
                {
                    strPadTens = "0";
                    strPadHundreds = "0";
                }
                else if(nFlrNo >= 10 && nFlrNo < 100)
                {
                    strPadTens = "";
                    strPadHundreds = "0";
                }
            }   
            
            string strPath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_tCmd.Doc.PathName);
            string strDwyPath = RevitTool.Hi_TFilePath.ReturnFilePath(strPath, RevitTool.EN_FILETYPE.JGDWG);
            //判断是否存在出图文件
            List<string> strLst = new List<string>();
            // Beams and slabs yield at most one file, columns up to two (plan, then list) and
            // walls up to three (P, S, T). Each file is added only if it exists, so the order
            // within the list is fixed for each type.
            switch (nType)
            {
                case 0:
                    //梁
                    strFilePath = strDwyPath + "BeamPlan" + strPadHundreds + strPadTens + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                        strLst.Add(strFilePath);
                    }
                    break;
                case 1:
                    //柱
                    strFilePath = strDwyPath + "ColPlan" + strPadHundreds + strPadTens + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                        strLst.Add(strFilePath);
                    }
                    strFilePath = strDwyPath + "ColList" + strPadHundreds + strPadTens + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                        strLst.Add(strFilePath);
                    }
                    break;
                case 3:
                    //板
                    strFilePath = strDwyPath + "SlabPm" + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                       strLst.Add(strFilePath);
                    }
                    break;
                case 2:
                    //墙
                    strFilePath = strDwyPath + "WallP" + strPadHundreds + strPadTens + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                        strLst.Add(strFilePath);
                    }
                    strFilePath = strDwyPath + "WallS" + strPadHundreds + strPadTens + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                        strLst.Add(strFilePath);
                    }
                    strFilePath = strDwyPath + "WallT" + strPadHundreds + strPadTens + nFlrNo.ToString() + ".dwy";
                    if (File.Exists(strFilePath))
                    {
                        strLst.Add(strFilePath);
                    }
                    break;
                // An unknown type code returns an empty list.
                default:
                    break;
            }
            return strLst;
        }
        /// <summary>
        /// Picks the one path to show for a type from GetDwyFilePath's result. Style chooses among
        /// the column and wall variants and is ignored for beams and slabs. The not-found text
        /// returned here is the one OnDraw rejects.
        /// </summary>
        public string GetShowDwyInfo(List<string> strContent, int nType, int Style)
        {
            switch (nType)
            {
                case 0:
                    //梁
                    if (strContent.Count == 0)
                    {
                        return "图纸不存在";
                    }
                    return strContent[0];
               
                case 3:
                    //板
                    if (strContent.Count == 0)
                    {
                        return "图纸不存在";
                    }
                    return strContent[0];
              
                case 1:
                    //柱
                    if (Style == 0)
                    {
                        // Style 0 selects the column plan and any other Style selects the column
                        // list. Matching is by substring of the full path, and the first match
                        // wins.
                        IEnumerable<string> strColPlan = from q in strContent
                                                     where q.Contains("ColPlan")
                                                     select q;
                        if (strColPlan.Count() == 0)
                        {
                            return "图纸不存在";
                        }
                        return strColPlan.First();

                    }
                    IEnumerable<string> strColList = from q in strContent
                                                  where q.Contains("ColList")
                                                  select q;
                    if (strColList.Count() == 0)
                    {
                        return "图纸不存在";
                    }
                    return strColList.First();
                    
                case 2:
                    //墙
                    if (Style == 0)
                    {
                        // For walls, Style 0 selects WallS, Style 1 selects WallT, and any other
                        // value falls through to WallP.
                        IEnumerable<string> strWallS = from q in strContent
                                                     where q.Contains("WallS")
                                                     select q;
                        if (strWallS.Count() == 0)
                        {
                            return "图纸不存在";
                        }
                        return strWallS.First();

                    }
                    if (Style == 1)
                    {
                        IEnumerable<string> strWallT = from q in strContent
                                                      where q.Contains("WallT")
                                                      select q;
                        if (strWallT.Count() == 0)
                        {
                            return "图纸不存在";
                        }
                        return strWallT.First();
                    }
                    IEnumerable<string> strWallP = from q in strContent
                                                  where q.Contains("WallP")
                                                  select q;
                    if (strWallP.Count() == 0)
                    {
                        return "图纸不存在";
                    }
                    return strWallP.First();

                // An unknown type returns an empty string rather than the not-found text, so
                // OnDraw's drawing check does not reject it.
                default:
                    break;
            }  
            return "";
        }
        /// <summary>
        /// Opens the liner dialog on the floor's m_lnPara entry, indexed from 0 like the list the
        /// constructor builds.
        /// </summary>
        public void ShowLineDialog(int nFlrIdx, string strName)
        {
            Hi_LinerMapPara linePara = m_lnPara[nFlrIdx];
            Hi_LinerMapDraw lineDrw = new Hi_LinerMapDraw(m_tCmd, linePara);
            string strPath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_tCmd.Doc.PathName);
            string strFilePath = RevitTool.Hi_TFilePath.ReturnFilePath(strPath, RevitTool.EN_FILETYPE.JGDWG);
            strFilePath += strName;
          
            Hi_DlgLinerMap dlgDrw = new Hi_DlgLinerMap(linePara, lineDrw);

            dlgDrw.ShowDialog();
            // The dialog's result is not checked, so nothing is drawn from here.
            dlgDrw.Dispose();
        }

        /// <summary>
        /// Draws one dialog row. It returns false without touching the document when the row is
        /// unselected or carries either placeholder, and returns true once drawing has been issued.
        /// </summary>
        public bool OnDraw(Hi_DlgDrawingDwy.DateGridViewPara para, int nType)
        {
            if (!para.bSel)
            {
                return false;
            }

            if (para.strLevelName == "未找到标高")
            {
                return false;
            }
            if (para.strDrawing == "图纸不存在")
            {
                return false;
            }
            // The cast also yields null when a view with that name is not a plan view, and in that
            // case a new view is created.
            ViewPlan view = RevitTool.Hi_TView.FindViewByName(m_tCmd.Doc, para.strViewName) as ViewPlan;
            if (view == null)
            {
                // Finding or creating the view type, finding the level and creating the view all
                // share one transaction. That transaction is closed before the active view is
                // switched, because Revit does not allow changing the active view while a
                // transaction is open.
                Transaction trans = RevitTool.Hi_TSystem.TransStart(m_tCmd.Doc, "YJKTrans");
                ViewFamilyType vFamilyType = RevitTool.Hi_TView.CreateViewFamilyType(m_tCmd.Doc, "结构施工图", ViewFamily.StructuralPlan);
                Level level = RevitTool.Hi_TLevel.FindLevelByName(m_tCmd.Doc, para.strLevelName);

                // For example, type 0 on floor 3 gives the view name 梁施工图3.
                string strViewName = ReturnTypeName(nType) + "施工图" + para.nFlrNo.ToString() ;
                view = RevitTool.Hi_TView.CreateViewFamily(m_tCmd.Doc, strViewName, vFamilyType,level);
                RevitTool.Hi_TSystem.TransEnd(trans);
            }
            m_tCmd.uiDoc.ActiveView = view;
            // Floor numbers start at 1 while the per-floor list starts at 0, so floor 3 uses entry
            // 2. A floor number of 0, or one above the floor count, is out of range.
            Hi_LinerMapPara linePara = m_lnPara[para.nFlrNo - 1];
            Hi_LinerMapDraw lineDrw = new Hi_LinerMapDraw(m_tCmd, linePara);
            // DeleteDraw builds this same flag string for the same type, so the two must change
            // together.
            lineDrw.SetFlagString(ReturnTypeName(nType) + "施工图绘制");
            lineDrw.DrawLinerPic(view);

            return true;
        }

        /// <summary>
        /// Removes this type's drawings from the active view. It returns 0 when the active view is
        /// not a plan view, and otherwise returns DeleteLinerPic's result.
        /// </summary>
        public int DeleteDraw(int nType)
        {
            ViewPlan view = m_tCmd.Doc.ActiveView as ViewPlan;
            if (view == null)
            {
                return 0;
            }
            Hi_LinerMapDraw lineDrw = new Hi_LinerMapDraw(m_tCmd);
            lineDrw.SetFlagString(ReturnTypeName(nType) + "施工图绘制");
            lineDrw.SetCurrentView(view);
            return lineDrw.DeleteLinerPic();
        }
        private void DrawColHatch()
        {
        }
    }
}
