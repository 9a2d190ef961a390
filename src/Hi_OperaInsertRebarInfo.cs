/*
 * Copies reinforcement text from a structural data store, located through the open Revit
 * document's path, into shared text parameters on Revit columns, beams, walls, wall beams, edge
 * members, frame columns and floors. The Return…ParaName methods supply the keys a caller can
 * choose. The Bind… methods create shared definitions in the 钢筋信息 group and bind them to one
 * category. Each InsertRebarInfoTo… method walks Revit elements, converts their geometry through
 * m_Bopera, finds the matching data record and writes one string per key through m_OpInsert. Every
 * public bind or insert method opens and closes its own transaction, and inserting writes only to
 * parameters that already exist on the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.IO;
using Autodesk.Revit.UI;

namespace RevitTemplete
{
    /// <summary>
    /// Holds only the command context, the parameter writer and the coordinate converter, with no
    /// per-call state, so its public methods may be called in any order on one instance.
    /// </summary>
    public class Hi_OperaInsertRebarInfo
    {
        /// <summary>
        /// Command context: Doc for transactions, collectors, categories and the document path, Apc
        /// for the shared parameter file, and commandData for the element travelers and wrappers.
        /// </summary>
        RevitTool.Hi_TCommandData m_Cmd;
        /// <summary>
        /// Writes a string into a parameter; every insert method goes through it rather than
        /// setting parameters directly.
        /// </summary>
        Hi_OperaInsertPreInfo m_OpInsert;
        /// <summary>
        /// Converter used in both directions: CvR2Y3D takes Revit geometry into the space the
        /// loaded data is searched in, and CvY2R takes data points back for tests against Revit
        /// areas. Every call here passes a Copy() of the geometry.
        /// </summary>
        public RevitTool.Hi_TBasePoint m_Bopera;
        /// <summary>
        /// Stores both arguments and builds the parameter writer from the same pair, so all later
        /// writes share this document and converter.
        /// </summary>
        public Hi_OperaInsertRebarInfo(RevitTool.Hi_TCommandData cmd,RevitTool.Hi_TBasePoint pera)
        {
            m_Cmd = cmd;
            m_Bopera=pera;
            m_OpInsert = new Hi_OperaInsertPreInfo(cmd,pera);
        }
        /// <summary>
        /// 返回柱参数名
        /// </summary>
        /// <returns></returns>
        public List<string> ReturnColumnParaName()
        {
            // Returns a new list on each call, so callers may change it; these exact strings are
            // the cases ReturnColumnValue switches on, so renaming an entry here requires renaming
            // the matching case there.
            List<string> lstKey = new List<string>() { "柱截面","柱名称","角筋",
                "B边纵筋","H边纵筋", "箍筋肢数","节点核心区箍筋"};

            return lstKey;
        }
        /// <summary>
        ///返回梁参数名
        /// </summary>
        /// <returns></returns>
        public List<string> ReturnBeamParaName()
        {
            // Order matters: ReturnBeamValue casts a name's index in this list to
            // ENUM_RCBEAMLABEL, so '下筋' at index 0 maps to label value 0 and '左支座筋' to 1;
            // reordering or inserting entries shifts every later mapping.
            List<string> lstKeyBeam = new List<string>() { "下筋","左支座筋","右支座筋",
                "通长筋与架立筋","箍筋" , "腰筋","腰筋拉结筋","截面尺寸","高差","梁名称"};
            return lstKeyBeam;
        }

        /// <summary>
        /// 返回墙身
        /// </summary>
        /// <returns></returns>
        public List<string> ReturnWallBodyParaName()
        {
            // Twelve names, each matched literally by a case in ReturnWallBodyValue; a name
            // without a case there produces an empty string.
            List<string> lstKeyWallBody = new List<string>() { "墙身名称", "水平分布筋", "外皮水平分布筋", "内皮水平分布筋", "内部水平分布筋",
            "竖向分布筋","外皮竖向分布筋","内皮竖向分布筋","内部竖向分布筋","拉筋","拉筋类型","分布筋排数"};
            return lstKeyWallBody;
        }
        /// <summary>
        /// 墙梁参数名
        /// </summary>
        /// <returns></returns>
        public List<string> ReturnWallBeamParaName()
        {
            // As with the beam list, ReturnWallBeamValue casts each name's index to
            // EnumRcWallBeamLabel, so '下筋' becomes label 0 and '墙梁名称' label 8; the order must
            // track that enum.
            List<string> lstKeyWallBeam = new List<string>() { "下筋","上筋","箍筋","腰筋",
            "对角斜筋","对角暗撑的箍筋","截面尺寸","高差","墙梁名称" };
            return lstKeyWallBeam;
        }
        /// <summary>
        /// 暗柱参数名
        /// 2019/3/15
        /// </summary>
        /// <returns></returns>
        public List<string> ReturnEdgeMemberParaName()
        {
            // Matched by ReturnEdgeMemberValue, which both the column pass and the DirectShape
            // pass of InsertRebarInfoToEdgeMember use.
            List<string> lstKeyEdgeMember = new List<string>() { "边缘构件名称", "纵筋", "箍筋" };
            return lstKeyEdgeMember;
        }
        /// <summary>
        /// 板参数名
        /// </summary>
        /// <returns></returns>
        public List<string> ReturnSlabParaName()
        {
            // Each name selects one of four string fields of RcSlab_BOTTOMCALTYPE in
            // ReturnSlabValue.
            List<string> lstKeySlab = new List<string>() { "板底X向", "板底Y向", "板顶X向","板顶Y向" };
            return lstKeySlab;
        }
        /// <summary>
        /// 返回列字符串
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="colSpan"></param>
        /// <returns></returns>
        public string ReturnColumnValue(string strName,RevitData.Hi_ColSpan colSpan)
        {
            // Maps a name from ReturnColumnParaName to one formatter on the span. An unknown name
            // gives an empty string, which callers still write to the parameter. Serves both
            // ordinary columns and the frame columns found by FindBKZBySegGeo.
            switch (strName)
            {
                case "柱截面":
                    return colSpan.FormatSeciton();
                case "柱名称":
                    return colSpan.Name();
                case "角筋":
                    return colSpan.MainBarCorner();
                case "B边纵筋":
                    return colSpan.MainBarB();
                case "H边纵筋":
                    return colSpan.MainBarH();
                case "箍筋肢数":
                    return colSpan.FormatHoopBarNum();
                case "节点核心区箍筋":
                    return colSpan.FormatHoopBar();
                default: return "";
            }
        }
        /// <summary>
        /// 返回梁字符串
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="beamSpan"></param>
        /// <returns></returns>
        public string ReturnBeamValue(string strName, RevitData.Hi_BeamSpan beamSpan)
        {
            // Unlike the switch-based lookups, this method resolves the label by position in a
            // freshly built name list rather than by string match.
            List<string> lstKeyBeam = ReturnBeamParaName();
            int nIdx = lstKeyBeam.IndexOf(strName);
            // Relies on the enum following the name-list order; for example, '箍筋' at index 4
            // becomes label value 4.
            RevitData.ENUM_RCBEAMLABEL nLabel = (RevitData.ENUM_RCBEAMLABEL)nIdx;
            string strValue = beamSpan.FormatLabelModify(nLabel);

            // The span count of the containing beam is appended only for the 逐跨段数 label. For
            // example, a formatted value 'X' on a beam with 3 spans becomes 'X(3)'.
            if (nLabel == RevitData.ENUM_RCBEAMLABEL.逐跨段数)
            {
                strValue = strValue + "(" + beamSpan.CntBeam.NumSpan().ToString()+")";
            }
            return strValue;
        }
        /// <summary>
        /// 返回墙身
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="wbSpan"></param>
        /// <returns></returns>
        public string ReturnWallBodyValue(string strName, RevitData.Hi_RcWallBody wbSpan)
        {

            // Literal switch over the ReturnWallBodyParaName strings; only 分布筋排数 converts a
            // number, the row count, to text.
            switch (strName)
            {
                case "墙身名称":
                    return wbSpan.Name();
                case "水平分布筋":
                    return wbSpan.HoriBar();
                case "外皮水平分布筋":
                    return wbSpan.HoriBarOS();
                case "内皮水平分布筋":
                    return wbSpan.HoriBarIS();
                case "内部水平分布筋":
                    return wbSpan.HoriBarIn();
                case "竖向分布筋":
                    return wbSpan.VertBar();
                case "外皮竖向分布筋":
                    return wbSpan.VertBarOS();
                case "内皮竖向分布筋":
                    return wbSpan.VertBarIS();
                case "内部竖向分布筋":
                    return wbSpan.VertBarIn();
                case "拉筋":
                    return wbSpan.TieBarSpec();
                case "拉筋类型":
                    return wbSpan.TieBarType();
                case "分布筋排数":
                    return wbSpan.NumRow().ToString();
                default: return "";
            }
        }
        /// <summary>
        /// 返回墙梁
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="wbSpan"></param>
        /// <returns></returns>
        public string ReturnWallBeamValue(string strName, RevitData.Hi_RcWallBeam wbSpan)
        {
            // Rebuilds the name list on each call to find the index; the position is cast directly
            // to EnumRcWallBeamLabel, and FormatLabel does all the formatting.
            List<string> lstKeyWallBeam = ReturnWallBeamParaName();
            int nIdx = lstKeyWallBeam.IndexOf(strName);
            RevitData.EnumRcWallBeamLabel nLabel = (RevitData.EnumRcWallBeamLabel)nIdx;

            return wbSpan.FormatLabel(nLabel);
        }
        /// <summary>
        /// 返回暗柱
        /// </summary>
        /// <returns></returns>
        public string ReturnEdgeMemberValue(string strName, RevitData.Hi_RcEdgeM emSpan)
        {
            // Same switch pattern as the column lookup; callers pass the result through
            // SwitchRebarGradeTextLtABCD afterwards, not here.
            switch (strName)
            {
                case "边缘构件名称":
                    return emSpan.Name();
                case "纵筋":
                    return emSpan.FormatMainBar();
                case "箍筋":
                    return emSpan.FormatLsHoopBar();
                default: return "";
            }
        }
        /// <summary>
        /// 返回板
        /// </summary>
        /// <returns></returns>
        public string ReturnSlabValue(string strName, RevitData.RcSlab_BOTTOMCALTYPE sbRebar)
        {
            // Returns the record's string fields with no further formatting.
            switch (strName)
            {
                case "板底X向":
                    return sbRebar.strInfoX;
                case "板底Y向":
                    return sbRebar.strInfoY;
                case "板顶X向":
                    return sbRebar.strInfo_TopX;
                case "板顶Y向":
                    return sbRebar.strInfo_TopY;
                default: return "";
            }
        }
        /// <summary>
        /// 绑定柱共享参数
        /// </summary>
        /// <param name="paraList"></param>
        public void BindColumnPreShareParamter(List<string> paraList)
        {
            // Definitions are created in the shared parameter file before binding, inside the same
            // transaction; the five bind methods differ only in the category they bind to.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindRebarShareParamter(paraList);

            // Binds the whole list to structural columns under the 钢筋信息 name and the PG_DATA
            // group.
            Category categoryColumn = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralColumns);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, categoryColumn, "钢筋信息", paraList, BuiltInParameterGroup.PG_DATA);
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 绑定梁共享参数
        /// </summary>
        /// <param name="paraList"></param>
        public void BindBeamPreShareParamter(List<string> paraList)
        {
            // Same sequence as the column bind method, here for structural framing.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindRebarShareParamter(paraList);

            // Beams are the framing instances that InsertRebarInfoToBeam later writes to.
            Category categoryBeam = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, categoryBeam, "钢筋信息", paraList, BuiltInParameterGroup.PG_DATA);
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 绑定墙共享参数
        /// </summary>
        /// <param name="paraList"></param>
        public void BindWallPreShareParamter(List<string> paraList)
        {
            // Same sequence as the column bind method, here for walls, which receive both wall
            // body and wall beam values.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindRebarShareParamter(paraList);

            Category categoryWall = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Walls);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, categoryWall, "钢筋信息", paraList, BuiltInParameterGroup.PG_DATA);
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 绑定板共享参数
        /// </summary>
        /// <param name="paraList"></param>
        public void BindSlabPreShareParamter(List<string> paraList)
        {
            // Same sequence as the column bind method, here for floors, which
            // InsertRebarInfoToSlab writes to.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindRebarShareParamter(paraList);

            Category categoryFloor = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Floors);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, categoryFloor, "钢筋信息", paraList, BuiltInParameterGroup.PG_DATA);
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 绑定常规模型
        /// </summary>
        /// <param name="paraList"></param>
        public void BindGeneralPreShareParamter(List<string> paraList)
        {
            // Same sequence as the column bind method, here for generic models.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindRebarShareParamter(paraList);

            Category categoryGeneric = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_GenericModel);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, categoryGeneric, "钢筋信息", paraList, BuiltInParameterGroup.PG_DATA);
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将钢筋信息插入到柱
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToColumn(List<string> keyList, List<string> valueList)
        {
            // All parameter writes of this run happen inside this one transaction.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            // The data location is derived from the Revit document's path.
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_LoadRcData loadData = RevitData.Hi_LoadRcData.LoadRcData(strYjkFilePath);

            // Columns use building-wide data loaded once, unlike the per-floor loops of the other
            // insert methods. When loading fails, the transaction is ended before returning and
            // nothing is written.
            if (!loadData.LoadRcColumnData())
            {
                RevitTool.Hi_TSystem.TransEnd(t);
                return;
            }

            RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
            // Every structural column instance in the document is matched individually by
            // geometry.
            List<FamilyInstance> lstInstanceColumn = rcTraveler.ReturnFamilyInstance(BuiltInCategory.OST_StructuralColumns);

            for(int i=0;i<lstInstanceColumn.Count;i++)
            {
                RevitElment.Hi_RcColumn rcColumn = new RevitElment.Hi_RcColumn(m_Cmd.commandData, lstInstanceColumn[i]);
                // A column without a location point cannot be matched, so it is skipped.
                if (rcColumn.Point == null)
                    continue;
                // Mid-height of the column is the average of its absolute top and bottom. For
                // example, top level 3000 with offset 0 and base level 0 with offset 0 gives 1500,
                // so the search point lies between the column's own ends.
                double dElevationAverage =
                    (rcColumn.TopLevel.Elevation + rcColumn.TopOffset + rcColumn.BaseLevel.Elevation + rcColumn.BaseOffset) * 0.5;
                RevitGeo.Mi_XYZ ptColumnAverage = new RevitGeo.Mi_XYZ(rcColumn.Point.X, rcColumn.Point.Y, dElevationAverage);
                // The plan point with the mid-height elevation is converted before the data is
                // searched by geometry.
                RevitGeo.Mi_XYZ pt = m_Bopera.CvR2Y3D(ptColumnAverage.Copy(), true);
                //根据几何信息查找截面

                RevitData.Hi_ColSpan colSpanDtl = loadData.FindColSpanByColSegGeo(pt);
                // When no section matches, the column's parameters keep whatever values they
                // already hold.
                if (colSpanDtl == null)
                    continue;
                // nKeyNum comes from keyList, so valueList needs at least as many entries. Key k
                // chooses the value, and valueList[k] names the parameter that receives it.
                for (int nKeyNum = keyList.Count, k = 0; k < nKeyNum; k++) 
                {
                    // The parameter is looked up by name on the instance; a missing one skips only
                    // that key.
                    Parameter para = rcColumn.Instance.LookupParameter(valueList[k]);
                    if (para != null)
                    {
                        string strValue = ReturnColumnValue(keyList[k],colSpanDtl);
                        m_OpInsert.InsertParaValue(rcColumn.Instance, para, strValue);
                    }
                }
            }
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将钢筋信息插入到梁
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToBeam(List<string> keyList, List<string> valueList)
        {
            // Beams are matched floor by floor. Each floor's beam data is loaded, and every
            // framing instance in the document is tested against that floor.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_LoadRcData loadData = RevitData.Hi_LoadRcData.LoadRcData(strYjkFilePath);

            // The framing list is collected again for each floor, so each beam is examined once
            // per floor but is written only where its level matches.
            for (int i = 0; i < loadData.FloorNum(); i++)
            {
                RevitData.Hi_LoadFlrRcData flrRcData = loadData.FlrRcDataAt(i);
                flrRcData.LoadRcBeamData(true);
                RevitData.Hi_BuildFloor buildFloor =     flrRcData.LoadFloorInfo();
                double dLevelAbsoluteHeight = buildFloor.FloorInfo().LevelTop;          //绝对标高](标准层顶面标高)
                RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
                List<FamilyInstance> lstInstanceFraming = rcTraveler.ReturnFamilyInstance(BuiltInCategory.OST_StructuralFraming);

                for (int j=0;j< lstInstanceFraming.Count;j++)
                {
                    RevitElment.Hi_RcFraming rcFraming = new RevitElment.Hi_RcFraming(m_Cmd.commandData, lstInstanceFraming[j]);
                    // A beam is kept only when its reference level elevation lies within 100 of
                    // this floor's LevelTop; for example, LevelTop 3000 accepts 2900 to 3100.
                    // Beams without an instance or curve are skipped.
                    if (rcFraming.Instance==null||rcFraming.Curve == null|| Math.Abs(dLevelAbsoluteHeight - rcFraming.RefLevel.Elevation) > 100)
                        continue;
                    // ActrualCurve is the curve converted and matched; Curve is only checked for
                    // null above.
                    RevitGeo.Mi_Curve pcv = m_Bopera.CvR2Y3D(rcFraming.ActrualCurve.Copy(), true);
                    // The search covers only this floor's beam data.
                    RevitData.Hi_BeamSpan beamSpanDtl = flrRcData.FindBeamSpanBySegGeo(pcv);
                    if (beamSpanDtl == null)
                        continue;
                    // Same parallel key and parameter loop as for columns, with beam values
                    // formatted by label.
                    for (int nKeyNum = keyList.Count, s = 0; s < nKeyNum; s++)
                    {
                        Parameter para = rcFraming.Instance.LookupParameter(valueList[s]);
                        if (para != null)
                        {
                            string strValue = ReturnBeamValue(keyList[s], beamSpanDtl);
                            m_OpInsert.InsertParaValue(rcFraming.Instance, para, strValue);
                        }
                    }
                }
            }

            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将配筋信息插入到墙
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToWallBody(List<string> keyList, List<string> valueList)
        {
            // Walls are matched per floor by mid-height, then each wall's body pieces are matched
            // by geometry and their values are joined into one string per key.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_LoadRcData loadData = RevitData.Hi_LoadRcData.LoadRcData(strYjkFilePath);

            for (int i = 0; i < loadData.FloorNum(); i++)
            {
                RevitData.Hi_LoadFlrRcData flrRcData = loadData.FlrRcDataAt(i);
                // Wall data is loaded for each floor before its wall bodies are searched.
                flrRcData.LoadRcWallData();
                RevitData.Hi_BuildFloor buildFloor = flrRcData.LoadFloorInfo();
                double dLevelBaseHeight = buildFloor.FloorInfo().LevelBottom;              //绝对标高](标准层底面标高)
                double dLevelTopHeight = buildFloor.FloorInfo().LevelTop;               //绝对标高](标准层顶面标高)

                RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
                // The wall list is collected again for each floor, like the framing list for
                // beams.
                List<RevitElment.Hi_RcWall>  lstRcWall = rcTraveler.ReturnWall();

                for (int j = 0; j < lstRcWall.Count; j++)
                {
                    RevitElment.Hi_RcWall rcWall = lstRcWall[j];
                    if (rcWall.wall == null)
                        continue;

                    // Wall mid-height is the base constraint elevation plus half the height. For
                    // example, base 0 and height 3000 give 1500, which a floor spanning 0 to 3000
                    // accepts. Both bounds are inclusive, so a mid-height exactly on a shared
                    // boundary qualifies for both floors.
                    double dWallAverageH=rcWall.BaseConstraint.Elevation+rcWall.Height*0.5;
                    if (dLevelBaseHeight > dWallAverageH || dLevelTopHeight < dWallAverageH)
                        continue;
                    if (rcWall.Curve == null)
                        continue;

                     // Returns one curve for a wall without a hosted opening, or two pieces when
                     // an opening is hosted; each piece is matched separately.
                     List<RevitGeo.Mi_Curve>lstCurve =GetWallBodyCv(m_Cmd.Doc,rcWall.wall);
                    List<RevitData.Hi_RcWallBody> lstRcBodyData = new List<RevitData.Hi_RcWallBody>();

                    for (int k= 0; k < lstCurve.Count; k++)
                    {
                        // Each piece is converted from a copy and looked up as its own wall body.
                        // Pieces without a body or a reinforcement record are dropped, so this
                        // list can be shorter than the curve list.
                        RevitGeo.Mi_Curve pcvCopy = m_Bopera.CvR2Y3D(lstCurve[k].Copy(), true);
                        RevitData.Hi_WallBody wbBase = flrRcData.FindWallbodyByGeo(pcvCopy);
                        if (wbBase != null)
                        {
                            // The geometry match yields an index into this floor's reinforcement
                            // records.
                            RevitData.Hi_RcWallBody rcbBodyData = flrRcData.ReturnRcWallBody(wbBase.RcWallBodyIdx());
                            if (rcbBodyData != null)
                            {
                                lstRcBodyData.Add(rcbBodyData);
                            }
                        }
                    }

                    // For each key, the values of all matched bodies are joined in list order,
                    // with '|' placed only before the second entry. Two bodies giving 'A' and 'B'
                    // produce 'A|B', one gives 'A', and none gives an empty string that is still
                    // written.
                    for (int nKeyNum= keyList.Count, s = 0; s < nKeyNum; s++)
                    {
                        Parameter para = rcWall.wall.LookupParameter(valueList[s]);
                        if (para != null)
                        {
                            string strAll = "";
                            for (int cnt = 0; cnt < lstRcBodyData.Count; cnt++)  //左右只有两根墙身
                            {
                                if(cnt==1)
                                    strAll += "|";
                                RevitData.Hi_RcWallBody rcbBodyData = lstRcBodyData[cnt];
                                string strValue = ReturnWallBodyValue(keyList[s], rcbBodyData);
                                strAll += strValue;
                            }
                            m_OpInsert.InsertParaValue(rcWall.wall, para, strAll);
                        }
                    }

                }
            }
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将配筋信息插入到墙梁
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToWallBeam(List<string> keyList, List<string> valueList)
        {
            // Wall beams are found through the opening a wall hosts; a wall is matched only when
            // its height-type elevation sits near this floor's top.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_LoadRcData loadData = RevitData.Hi_LoadRcData.LoadRcData(strYjkFilePath);

            for (int i = 0; i < loadData.FloorNum(); i++)
            {
                RevitData.Hi_LoadFlrRcData flrRcData = loadData.FlrRcDataAt(i);
                flrRcData.LoadRcWallData();
                RevitData.Hi_BuildFloor buildFloor = flrRcData.LoadFloorInfo();
                double dLevelAbsoluteHeight = buildFloor.FloorInfo().LevelTop;          //绝对标高](标准层顶面标高)

                RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
                List<RevitElment.Hi_RcWall> lstRcWall = rcTraveler.ReturnWall();

                for (int j = 0; j < lstRcWall.Count; j++)
                {
                    RevitElment.Hi_RcWall rcWall = lstRcWall[j];
                    // Keeps walls whose HightType.Elevation lies within 50 of this floor's
                    // LevelTop, a narrower band than the 100 used for beams; walls without an
                    // element or curve are skipped.
                    if (rcWall.wall == null || Math.Abs(dLevelAbsoluteHeight - rcWall.HightType.Elevation) > 50 || 
                        (rcWall.Curve==null))
                        continue;

                    // Only walls that host an opening produce a curve, built from the opening's
                    // boundary; walls without one return null and are skipped next.
                    RevitGeo.Mi_Curve pcvWall = GetWallBeamCurve(m_Cmd.Doc,rcWall.wall); //墙的中心线

                    if (pcvWall == null)
                        continue;
                    // The converted opening line is matched against this floor's wall beam
                    // geometry.
                    RevitGeo.Mi_Curve pcv = m_Bopera.CvR2Y3D(pcvWall.Copy(), true);
                    RevitData.Hi_WallBeam wbBase = flrRcData.FindWallbeamByGeo(pcv);
                    if (wbBase == null)
                        continue;
                    // The matched wall beam supplies an index into the floor's reinforcement
                    // records.
                    RevitData.Hi_RcWallBeam wbSpanDtl = flrRcData.ReturnRcWallBeam(wbBase.RcWallBeamIdx());
                    if (wbSpanDtl== null)
                        continue;
                    // Each matched wall receives one value per key from FormatLabel, written to
                    // the wall element itself.
                    for (int nKeyNum = keyList.Count, s = 0; s < nKeyNum; s++)
                    {
                        Parameter para = rcWall.wall.LookupParameter(valueList[s]);
                        if (para != null)
                        {
                            string strValue = ReturnWallBeamValue(keyList[s], wbSpanDtl);
                            m_OpInsert.InsertParaValue(rcWall.wall, para, strValue);
                        }
                    }
                }
            }
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将钢筋信息插入到暗柱
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToEdgeMember(List<string> keyList, List<string> valueList)
        {
            // Runs two passes per floor: structural columns are matched by point to edge member
            // data, then DirectShape elements are matched by testing whether any edge member
            // anchor falls inside their base face.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_LoadRcData loadData = RevitData.Hi_LoadRcData.LoadRcData(strYjkFilePath);
            for (int i = 0; i < loadData.FloorNum(); i++)
            {
                RevitData.Hi_LoadFlrRcData flrRcData = loadData.FlrRcDataAt(i);
                flrRcData.LoadRcWallData();
                RevitData.Hi_BuildFloor buildFloor = flrRcData.LoadFloorInfo();
                double dLevelBottomHeight = buildFloor.FloorInfo().LevelBottom;         //绝对标高](标准层底面标高)
                double dLevelTopHeight = buildFloor.FloorInfo().LevelTop;              //绝对标高](标准层顶面标高)
                RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
                List<FamilyInstance> lstInstanceColumn = rcTraveler.ReturnFamilyInstance(BuiltInCategory.OST_StructuralColumns);
                for (int j = 0; j < lstInstanceColumn.Count; j++)
                {
                    RevitElment.Hi_RcColumn rcColumn = new RevitElment.Hi_RcColumn(m_Cmd.commandData, lstInstanceColumn[j]);
                    if (rcColumn.Point == null)
                        continue;
                    // Uses the same mid-height as InsertRebarInfoToColumn, here only to pick the
                    // floor whose inclusive bottom-to-top range contains the column.
                    double dElevationAverage = (rcColumn.TopLevel.Elevation + rcColumn.TopOffset + rcColumn.BaseLevel.Elevation + rcColumn.BaseOffset) * 0.5;
                    //找最邻近的边缘构件数据
                    if (dElevationAverage < dLevelBottomHeight || dElevationAverage > dLevelTopHeight)
                        continue;
                    // Unlike the column method, this converts the plain location point rather than
                    // one placed at mid-height.
                    RevitGeo.Mi_XYZ ptColumn = m_Bopera.CvR2Y3D(rcColumn.Point.Copy(), true);
                    // The edge member search is limited to this floor's data.
                    RevitData.Hi_CntEdgeM cntEm = flrRcData.FindEdgeMemberByGeo(ptColumn);
                    if (cntEm == null)
                        continue;
                    // The found connection object supplies an index into the floor's edge member
                    // records.
                    RevitData.Hi_RcEdgeM rcEm = flrRcData.ReturnRcCntEdgeM(cntEm.RcEmIdx());
                    if (rcEm == null)
                        continue;
                    for (int nKeyNum = keyList.Count, k = 0; k < nKeyNum; k++)
                    {
                        Parameter para = rcColumn.Instance.LookupParameter(valueList[k]);
                        if (para != null)
                        {
                            string strValue = ReturnEdgeMemberValue(keyList[k], rcEm);
                            // Each value is passed by ref through SwitchRebarGradeTextLtABCD
                            // before writing, in both passes.
                            RevitTool.Hi_TString.SwitchRebarGradeTextLtABCD(ref strValue);
                            m_OpInsert.InsertParaValue(rcColumn.Instance, para, strValue);
                        }
                    }
                }
                //如果柱子就没被布置边缘构件，我们可以通过体量定位
                FilteredElementCollector fecShape = new FilteredElementCollector(m_Cmd.Doc);
                // DirectShapes are collected inside the floor loop with no level test, so each
                // shape is examined again on every floor.
                ICollection<Element> directShapeCollection = fecShape.OfClass(typeof(DirectShape)).ToElements();
                foreach (var fi in directShapeCollection)
                {
                    // The shape's base face is the area every edge member anchor is tested
                    // against.
                    RevitGeo.Mi_Area areaBase = RevitTool.Hi_TGeo.ReturnElementBaseFace(fi); //取底面积

                    //以这个底面积寻找边缘构件 
                    bool bFindResult = false;
                    // Searches every edge member record of this floor and each of its connection
                    // objects. Anchors are converted with CvY2R because the test area comes from
                    // Revit geometry.
                    for (int k = 0; k < flrRcData.NumRcCntEdgeM(); k++)
                    {
                        RevitData.Hi_RcEdgeM rcemDtl = flrRcData.ReturnRcCntEdgeM(k);

                        foreach (var v in rcemDtl.CntEdgeM())
                        {
                            RevitGeo.Mi_XYZ ptCntEm = m_Bopera.CvY2R(v.PointAnchor().Copy());
                            // PtIn is given a tolerance of 50; the first anchor found inside the
                            // face decides the record.
                            if (areaBase.PtIn(ptCntEm,50))
                            {
                                //插入边缘构件数据
                                for (int nKeyNum = keyList.Count, l = 0; l < nKeyNum; l++)
                                {
                                    Parameter para = fi.LookupParameter(valueList[l]);
                                    if (para != null)
                                    {
                                        string strValue = ReturnEdgeMemberValue(keyList[l], rcemDtl);
                                        RevitTool.Hi_TString.SwitchRebarGradeTextLtABCD(ref strValue);
                                        m_OpInsert.InsertParaValue(fi, para, strValue);
                                    }
                                }
                                // The flag also stops the outer record loop, so a shape gets at
                                // most one record per floor; a later floor can still overwrite it.
                                bFindResult = true;
                                break;
                            }
                        }
                        //如果找到
                        if (bFindResult)
                            break;
                    }
                }
            }
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将钢筋信息插入到边框柱
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToBKZ(List<string> keyList, List<string> valueList)
        {
            // Uses the same floor selection as edge members. The match comes back as a column span
            // through FindBKZBySegGeo and is formatted with the column formatter, with no
            // grade-text conversion.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_LoadRcData loadData = RevitData.Hi_LoadRcData.LoadRcData(strYjkFilePath);
            for (int i = 0; i < loadData.FloorNum(); i++)
            {
                RevitData.Hi_LoadFlrRcData flrRcData = loadData.FlrRcDataAt(i);
                flrRcData.LoadRcWallData();
                RevitData.Hi_BuildFloor buildFloor = flrRcData.LoadFloorInfo();
                double dLevelBottomHeight = buildFloor.FloorInfo().LevelBottom;         //绝对标高](标准层底面标高)
                double dLevelTopHeight = buildFloor.FloorInfo().LevelTop;              //绝对标高](标准层顶面标高)

                RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
                List<FamilyInstance> lstInstanceColumn = rcTraveler.ReturnFamilyInstance(BuiltInCategory.OST_StructuralColumns);

                for (int j = 0; j < lstInstanceColumn.Count; j++)
                {
                    RevitElment.Hi_RcColumn rcColumn = new RevitElment.Hi_RcColumn(m_Cmd.commandData, lstInstanceColumn[j]);
                    if (rcColumn.Point == null)
                        continue;
                    double dElevationAverage = (rcColumn.TopLevel.Elevation + rcColumn.TopOffset + rcColumn.BaseLevel.Elevation + rcColumn.BaseOffset) * 0.5;
                    if (dElevationAverage < dLevelBottomHeight || dElevationAverage > dLevelTopHeight)
                        continue;
                    //找最邻近的暗柱数据
                    RevitGeo.Mi_XYZ ptColumn = m_Bopera.CvR2Y3D(rcColumn.Point.Copy(), true);
                    RevitData.Hi_ColSpan colSpanDtl = flrRcData.FindBKZBySegGeo(ptColumn);
                    if (colSpanDtl == null)
                        continue;
                    // Same parallel key and parameter loop as ordinary columns.
                    for (int nKeyNum = keyList.Count, s = 0; s < nKeyNum; s++)
                    {
                        Parameter para = rcColumn.Instance.LookupParameter(valueList[s]);
                        if (para != null)
                        {
                            string strValue = ReturnColumnValue(keyList[s], colSpanDtl);
                            m_OpInsert.InsertParaValue(rcColumn.Instance, para, strValue);
                        }
                    }
                }
            }
            RevitTool.Hi_TSystem.TransEnd(t);
        }
        /// <summary>
        /// 将钢筋信息插入到板
        /// </summary>
        /// <param name="keyList"></param>
        /// <param name="valueList"></param>
        public void InsertRebarInfoToSlab(List<string> keyList, List<string> valueList)
        {
            // Runs in two phases: first each Revit floor is paired with a slab ID through the
            // model database, then the slab drawing database is read and each paired floor is
            // written.
            Transaction t = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");

            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            //此处为共享楼板ID
            Dictionary<int, int> dicPair = new Dictionary<int, int>();

            // Without the model data file there is nothing to pair, so the transaction is ended
            // and the method returns.
            string strFilePath = RevitTool.Hi_TFilePath.ReturnFilePath(strYjkFilePath,RevitTool.EN_FILETYPE.PMData);
            if (!File.Exists(strFilePath))
            {
                RevitTool.Hi_TSystem.TransEnd(t);
                return;
            }
            
            // OpenDataBase receives the base path; strFilePath serves only the existence check
            // above.
            RevitData.Hi_DbReadInfo readInfo = new RevitData.Hi_DbModelReadInfo();
            readInfo.OpenDataBase(strYjkFilePath);
            readInfo.ReadDataBase();
            RevitData.Hi_DbModelData dataModelDtl = readInfo.ReturnDtlModel();
            RevitElment.Hi_RcTravelElement rcTraveler = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
            List<RevitElment.Hi_RcFloor> lstRcFloor = rcTraveler.ReturnFloor();

            for (int i = 0; i < dataModelDtl.m_Floor.Count; i++)
            {
                RevitData.Mdl_Floor flModel = dataModelDtl.m_Floor[i];
                // The data floor top is Height plus LevelB, compared with each Revit floor's level
                // elevation within 50.
                double dFlrTop = flModel.Height + flModel.LevelB;
                foreach (var fl in lstRcFloor)
                {
                    if (fl.Instance == null)
                        continue;
                    // Only the first boundary area is used in the test below; floors without any
                    // boundary are skipped.
                    List<RevitGeo.Mi_Area> lstAreaPlan = fl.BoundaryPlan();
                    if (lstAreaPlan.Count == 0)
                        continue;

                    if (Math.Abs(dFlrTop - fl.Level.Elevation) > 50)
                        continue;
                    //根据标准层ID寻找板数据，板块数据的范围在施工图的平面布置图转变中产生的，需要判断顶点和平面布置图的重合来产生关系
                    foreach (var sb in dataModelDtl.m_Slab)
                    {
                        // Only slabs of the same standard floor as this data floor are candidates.
                        if (sb.StdFlrID == flModel.StdFlrID)
                        {
                            // Vertices arrive as comma-separated coordinate strings, with X and Y
                            // in parallel lists.
                            List<string> lstX =sb.VertexX.Split(',').ToList();
                            List<string> lstY =sb.VertexY.Split(',').ToList();
                            List<RevitGeo.Mi_Curve> lstCurve = new List<RevitGeo.Mi_Curve>();
                            // With n entries this builds n-1 edges from entry k to k+1, and the
                            // last edge closes back to entry 0. For four entries a, b, c, d, the
                            // edges are a-b, b-c and c-a.
                            for (int k = 0; k < lstX.Count-1; k++)
                            {
                                RevitGeo.Mi_XYZ ptStart = new RevitGeo.Mi_XYZ(Convert.ToDouble(lstX[k]), Convert.ToDouble(lstY[k]),0);
                                RevitGeo.Mi_XYZ ptEnd = null;
                                if (k == lstX.Count - 2)
                                {
                                    ptEnd = new RevitGeo.Mi_XYZ(Convert.ToDouble(lstX[0]), Convert.ToDouble(lstY[0]),0);
                                }
                                else
                                {
                                    ptEnd = new RevitGeo.Mi_XYZ(Convert.ToDouble(lstX[k + 1]), Convert.ToDouble(lstY[k + 1]),0);
                                }
                                RevitGeo.Mi_Line pc = new RevitGeo.Mi_Line(ptStart, ptEnd);
                                lstCurve.Add(pc);
                            }
                            RevitGeo.Mi_Area area = new RevitGeo.Mi_Area(lstCurve); //板面积
                            // The area's barycenter, converted with CvY2R, is the single point
                            // tested against the Revit floor.
                            RevitGeo.Mi_XYZ ptMid = m_Bopera.CvY2R(area.BaryCenter().Copy());

                            // One inside point at tolerance 50 is enough to pair the floor, and
                            // the first matching slab ends the search for this floor.
                            if (lstAreaPlan[0].PtIn(ptMid,50))  //只要一个点在区域之中就可以
                            {
                                dicPair.Add(fl.Instance.Id.IntegerValue, sb.ID);
                                break;
                            }
                        }
                    }

                }

            }

            // The model database is closed before the slab database is opened.
            readInfo.CloseDataBase();
            //开始实例钢筋信息
            RevitData.Hi_DbReadInfo readInfoSlab = new RevitData.Hi_DbCstSlabReadInfo();
            string strFilePathCslSlab = RevitTool.Hi_TFilePath.ReturnFilePath(strYjkFilePath, RevitTool.EN_FILETYPE.CSLData);
            // Missing drawing data is reported in a dialog, and the transaction is ended before
            // returning, so no floor is written.
            if (!File.Exists(strFilePathCslSlab))
            {
                TaskDialog.Show("提示", "未生成楼板施工图，请查看");
                RevitTool.Hi_TSystem.TransEnd(t);
                return;
            }

            readInfoSlab.OpenDataBase(strYjkFilePath);
            readInfoSlab.ReadDataBase();
            // ReadTable(2) is called after ReadDataBase and before the slab data is taken.
            readInfoSlab.ReadTable(2);
            RevitData.Hi_DbCstSlabData slabDtl = readInfoSlab.ReturnDtlRcSlab();

            foreach (var fl in lstRcFloor)
            {
                if (fl.Instance == null)
                    continue;
                int nFloorID = fl.Instance.Id.IntegerValue;
                if (!dicPair.ContainsKey(nFloorID))
                    continue;
                int nSlabID = dicPair[nFloorID];
                // The first record whose id equals the paired slab ID supplies all four values;
                // floors without such a record are skipped.
                RevitData.RcSlab_BOTTOMCALTYPE bottomData = slabDtl.m_RsBOTTOMCALTYPE.
                     FirstOrDefault(e => e.id == nSlabID);
                if (bottomData == null)
                    continue;
                // Same parallel key and parameter loop, written to the floor instance.
                for (int nKeyNum = keyList.Count, k = 0; k < nKeyNum; k++)
                {
                    Parameter para = fl.Instance.LookupParameter(valueList[k]);
                    if (para != null)
                    {
                        string strValue = ReturnSlabValue(keyList[k], bottomData);
                        m_OpInsert.InsertParaValue(fl.Instance, para, strValue);
                    }
                }
            }
            // The slab database is closed only after all floors are written.
            readInfoSlab.CloseDataBase();

            RevitTool.Hi_TSystem.TransEnd(t);
        }

        /// <summary>
        /// 绑定共享参数
        /// </summary>
        /// <param name="paraName"></param>
        private void BindRebarShareParamter(List<string> paraName)
        {
            // Requests the 钢筋信息 group in the shared parameter file through Apc and adds a Text row
            // for each name. The bind methods call this inside their transaction before binding.
            DefinitionGroup dg = RevitTool.Hi_TPara.CreateShareParameterGroup(m_Cmd.Apc, "钢筋信息");
            for (int i = 0; i < paraName.Count; i++)
            {
                string strName = paraName[i];
                RevitTool.Hi_TPara.CreateShareParamterRow(dg, strName, ParameterType.Text,true);
            }
        }
        /// <summary>
        /// 获取墙梁关系
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="wall"></param>
        /// <returns></returns>
        public RevitGeo.Mi_Curve GetWallBeamCurve(Document doc, Element wall)
        {
            // This initial value is replaced on both branches below; the method returns null when
            // the wall hosts no opening.
            RevitGeo.Mi_Curve pcv = new RevitGeo.Mi_Curve();  //墙的中心线
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            ICollection<Element> c = collector.OfClass(typeof(Opening)).ToElements();
            Opening openModify = null;
            // Scans every Opening in the document and keeps the first one hosted by this wall, so
            // if a wall hosts several, only that one counts.
            foreach (Element e in c)
            {
                var op = e as Opening;
                if (op.Host != null && op.Host.Id == wall.Id)  //是已经被墙打洞，应该指的就是
                {
                    openModify = op;
                    break;
                }
            }
            if (openModify == null)
                return null;
            else
            {
                // The first two corners of BoundaryRect define the curve. Z is set to 0, and
                // coordinates are scaled by 304.8 from Revit's internal feet to millimetres.
                IList<XYZ> rect = openModify.BoundaryRect;
                RevitGeo.Mi_XYZ ptStart = new RevitGeo.Mi_XYZ(rect[0].X, rect[0].Y, 0)*304.8;
                RevitGeo.Mi_XYZ ptEnd = new RevitGeo.Mi_XYZ(rect[1].X, rect[1].Y, 0)*304.8;
                var curve = (wall.Location as LocationCurve);
                RevitGeo.Mi_Curve wallCurve= RevitTool.Hi_TGeo.TransCv(curve.Curve);

                // An arc wall reuses its own arc's EndPointC as the third point of the new arc
                // through the two opening corners.
                if (wallCurve.IsArc)
                {
                    var ptTem = ((RevitGeo.Mi_Arc)wallCurve).EndPointC;
                    pcv = new RevitGeo.Mi_Arc(ptStart, ptEnd, ptTem);
                }
                else
                {
                    pcv = new RevitGeo.Mi_Line(ptStart, ptEnd);
                }
                return pcv;
            }
        }
        /// <summary>
        /// 返回不同墙身平面曲线
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="wall"></param>
        /// <returns></returns>
        public List<RevitGeo.Mi_Curve> GetWallBodyCv(Document doc, Element wall)
        {
            // Splits a wall's location curve into the body pieces on each side of a hosted
            // opening, in a left-to-right order.
            List<RevitGeo.Mi_Curve> lstCurve = new List<RevitGeo.Mi_Curve>();

            // Precondition: the element must be a Wall with a curve location, because both casts
            // are used without a check.
            Wall wl = wall as Wall;
            LocationCurve curveLoc = wl.Location as LocationCurve;
            Curve curvewall = curveLoc.Curve;
            RevitGeo.Mi_Curve pcv =RevitTool.Hi_TGeo.TransCv(curvewall);
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            ICollection<Element> c = collector.OfClass(typeof(Opening)).ToElements();
            Opening openModify = null;

            //墙洞口修改，说明墙身有N段
            foreach (Element e in c)
            {
                var op = e as Opening;
                if (op.Host != null && op.Host.Id == wall.Id)  //是已经被墙打洞，应该指的就是
                {
                    openModify = op;
                    break;
                }
            }
            //墙段分开，墙体没有被改变，不存在洞口
            if (openModify == null)
            {
                // With no hosted opening, the whole wall curve is the only body.
                lstCurve.Add(pcv);
            }
            else
            {
                IList<XYZ> rect = openModify.BoundaryRect;
                // Unlike GetWallBeamCurve, the corners keep their Z, scaled by 304.8 like X and Y.
                RevitGeo.Mi_XYZ ptStartOpen = new RevitGeo.Mi_XYZ(rect[0].X, rect[0].Y, rect[0].Z)*304.8;
                RevitGeo.Mi_XYZ ptEndOpen = new RevitGeo.Mi_XYZ(rect[1].X, rect[1].Y, rect[1].Z)*304.8;
                RevitGeo.Mi_XYZ ptWallS = pcv.EndPoint1.Copy();
                RevitGeo.Mi_XYZ ptWallE = pcv.EndPoint2.Copy();
                RevitGeo.Mi_Curve wallAftS = new RevitGeo.Mi_Curve();
                RevitGeo.Mi_Curve wallAftE = new RevitGeo.Mi_Curve();

                //墙分段逻辑处理
                RevitGeo.Mi_XYZ ptStart = new RevitGeo.Mi_XYZ();
                RevitGeo.Mi_XYZ ptEnd = new RevitGeo.Mi_XYZ();
                // Each wall end is paired with an opening corner according to 2D distance from the
                // wall start. Example: for wall (0,0)-(6000,0) and corners (4000,0) and (2000,0),
                // the start is 4000 from the first corner and 2000 from the second, so the else
                // branch pairs the start with (2000,0).
                if(ptWallS.Distance2D(ptStartOpen)<ptWallS.Distance2D(ptEndOpen))
                {
                    // ptStart and ptEnd are the midpoints of the two pieces, used only to decide
                    // output order.
                    ptStart = (ptWallS + ptStartOpen) * 0.5;
                    ptEnd = (ptWallE + ptEndOpen) * 0.5;
                }
                else
                {
                    ptStart = (ptWallS + ptEndOpen) * 0.5;
                    ptEnd = (ptWallE + ptStartOpen) * 0.5;
                    // After the swap, ptStartOpen is always the corner paired with the wall start;
                    // in the example it becomes (2000,0).
                    RevitGeo.Mi_XYZ ptSwap = ptStartOpen; ptStartOpen = ptEndOpen; ptEndOpen = ptSwap;
                }
                RevitGeo.Mi_Curve cvDir = null; //判断墙身图元开始点和墙开洞构建
                if (pcv.IsArc)
                {
                    RevitGeo.Mi_XYZ ptR = ((RevitGeo.Mi_Arc)pcv).EndPointC;
                    // For an arc, both pieces reuse the wall arc's EndPointC, and cvDir runs from
                    // end to start, the reverse of the straight case.
                    wallAftS = new RevitGeo.Mi_Arc(ptWallS, ptStartOpen, ptR);
                    wallAftE = new RevitGeo.Mi_Arc(ptWallE, ptEndOpen, ptR);
                    cvDir = new RevitGeo.Mi_Line(ptEnd, ptStart);
                }
                else
                {
                    // Straight pieces run from each wall end to its paired corner. In the example
                    // they are (0,0)-(2000,0) and (6000,0)-(4000,0), with cvDir (1000,0)-(5000,0).
                    wallAftS = new RevitGeo.Mi_Line(ptWallS, ptStartOpen);
                    wallAftE = new RevitGeo.Mi_Line(ptWallE, ptEndOpen);
                    cvDir = new RevitGeo.Mi_Line(ptStart, ptEnd);
                }

                // IsLeftToRigth of cvDir decides the output order, which InsertRebarInfoToWallBody
                // keeps when it joins values with '|'.
                if (cvDir.IsLeftToRigth())
                {
                    lstCurve.Add(wallAftS);
                    lstCurve.Add(wallAftE);
                }
                else
                {
                    lstCurve.Add(wallAftE);
                    lstCurve.Add(wallAftS);
                }
            }
            return lstCurve;
        }
    }
}
