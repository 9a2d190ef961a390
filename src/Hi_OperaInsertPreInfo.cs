/*
 * Copies structural preprocessing data for beams, columns, braces, walls and slabs from a
 * structural model project into shared parameters on Revit elements. A caller takes item names
 * from the Return*ParaName lists and Revit parameter names from the Return*Instance* lists, then
 * binds those names with a Bind*PreShareParamter method. It then calls the matching InsertInfoTo*
 * method. Each InsertInfoTo* opens one transaction and walks the project floor by floor, loading
 * that floor's data into m_SpreInfo, or m_SpreTowInfo for slabs. It picks Revit elements lying in
 * the floor, matches each to a model member by geometry, and writes values through
 * InsertParaValue. The Return*ParaValue lookups read those shared fields, so they only work once
 * an InsertInfoTo* loop has loaded them.
 */
using RevitTool; //信息交互类
using RevitData;
using RevitGeo;
using RevitElment;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System;
namespace RevitTemplete
{
    /// <summary>
    /// m_SpreInfo, declared first, holds one floor's member data of one kind (beam, column, brace
    /// or wall). It is null until an InsertInfoTo* method loads it, and it is replaced on every
    /// floor of that loop.
    /// </summary>
    public class Hi_OperaInsertPreInfo
    {
        //构件名称获取
        private Hi_LoadSpre m_SpreInfo; //加载程序信息
        /// <summary>
        /// Tower-wide data read only by ReturnSlabParaValue. It is assigned once at the start of
        /// InsertInfoToSlab and stays null until that method has run at least once.
        /// </summary>
        private Hi_SpreTowerInfo m_SpreTowInfo;
        /// <summary>
        /// Supplies the active document (Doc), the application handle (Apc) and the raw command
        /// data that the element collectors, the parameter helpers and the transactions below all
        /// take.
        /// </summary>
        private Hi_TCommandData m_Cmd;  //当前命令信息
        /// <summary>
        /// Every conversion between Revit and model space in the insert methods goes through this
        /// object. That covers floor elevations via EccZY2R and member geometry via CvR2Y3D.
        /// </summary>
        public Hi_TBasePoint m_Bopera; //插入基点
        /// <summary>
        /// Stores the two references only and loads no data, so m_SpreInfo and m_SpreTowInfo are
        /// still null when construction ends.
        /// </summary>
        public Hi_OperaInsertPreInfo(Hi_TCommandData cmd,Hi_TBasePoint pera)
        {
            m_Cmd = cmd;
            m_Bopera = pera;
        }
        //获得前处理梁构件名称
        public List<string> ReturnBeamParaName()
        {
            // Each string is a key matched by a case in ReturnBeamParaValue, so spelling must stay
            // identical on both sides. The list is built anew on every call, so a caller can trim
            // it without affecting later calls.
            List<string> beamName = new List<string>() { "梁混凝土强度等级",
                "梁刚度系数", "梁构造措施抗震等级" , "梁抗震等级" ,"是否耗能梁",
                "是否连梁", "是否门钢梁", "是否调幅梁","是否转换梁" ,"是否组合梁","扭矩折减系数" ,"左端约束情况" ,"右端约束情况","梁钢号" ,"梁型钢骨的钢号",
                "调幅系数", "连梁配筋方式", "梁是否按实体计算","平面外长度", "梁是否包络设计" , "梁重要性系数",  "是否人防梁", "梁性能设计类型","梁活荷质量折减系数", "梁活荷载折减"  };
            return beamName;
        }
        //获得前处理柱构件名称
        public List<string> ReturnColumnParaName()
        {
            // Each name here has a matching case in ReturnColumnParaValue. The switch there also
            // serves extra names, such as 是否边框柱 and 柱底端刚域, which this list does not offer.
            List<string> columnName = new List<string>() { "柱X向计算长度系数" ,
                   "柱Y向计算长度系数", "柱X向无侧移计算长度系数" , "柱Y向无侧移计算长度系数" ,"柱混凝土强度等级",
                   "柱重要性系数" ,"柱抗震构造措施的抗震等级" ,"柱抗震等级" ,"柱活荷载质量折减","柱活荷载折减" ,
                    "柱性能设计类型", "柱底端约束","柱顶端约束","柱X向剪力系数" ,"柱Y向剪力系数" ,"柱钢号" ,"柱型钢骨的钢号" ,
                    "轴压比限值增量","是否包络设计柱", "是否人防柱" , "是否按实体单元计算柱" , "是否角柱" , "是否门钢柱", "是否水平转换柱","是否贮仓支柱" ,"是否转换柱"};
            return columnName;
        }
        //获得前处理支撑构件名称
        public List<string> ReturnBraceParaName()
        {
            // Each entry is a case key in RetrunBraceParaValue. The brace insert reads the same
            // structural column category as columns, but only its curve-based instances.
            List<string> braceName = new List<string>() { "支撑X向计算长度系数" ,"支撑Y向计算长度系数" ,"支撑混凝土强度" ,
                 "支撑重要性系数" ,"支撑抗震构造措施的抗震等级" , "支撑活荷折减系数" ,"支撑抗震等级" , "支撑性能设计类型",
                  "支撑底端约束","支撑顶端约束",  "支撑钢号" ,"支撑型钢骨钢号",
                 "是否为人防支撑" ,"是否包络设计支撑" ,"是否是角柱撑" ,"是否水平转换撑" ,"是否是转换撑"};
            return braceName;
        }
        //获得墙梁前处理构件名称
        public List<string> ReturnWallBeamParaName()
        {
            // Several names here, such as 是否为人防墙 and 墙混凝土强度, also appear in the wall column list.
            // InsertInfoToWall's bWallBeam flag decides which value source answers them.
            List<string> wallBeamName = new List<string>() {"是否为人防墙", "是否为包络设计墙", "墙混凝土强度" ,
                "墙梁重要性系数" ,"连梁折减系数" ,"墙抗震构造措施的抗震等级" ,"墙抗震等级","墙梁按性能设计时的构件类型", "墙梁钢号" ,
                "墙梁配筋方式" };
            return wallBeamName;
        }
        //获得墙柱前处理参数名称
        public List<string> ReturnWallColumnParaName()
        {
            // Names matched by ReturnWallColumnParaValue. A few of them, such as 是否是双肢墙 and
            // 墙柱的重要性系数, can return two values joined by a semicolon.
            List<string> wallColumnName = new List<string>() {"是否是双肢墙" ,"是否是短肢剪力墙","是否是地下室外墙",
                "墙混凝土强度","是否是临空墙","是否为人防墙" ,"是否为包络设计墙"  , "墙柱的重要性系数","墙抗震构造措施的抗震等级",
                "墙柱活荷载折减系数", "墙抗震等级","墙柱按性能设计时的构件类型", "墙柱钢号"  };
            return wallColumnName;
        }
        //获得楼板参数名称
        public List<string> ReturnSlabParaName()
        {
            // The only slab key, answered by ReturnSlabParaValue from tower data rather than from
            // per-member records.
            List<string> floorName = new List<string>() { "楼板混凝土强度" };
            return floorName;
        }
        //返回梁的值
        public string ReturnBeamParaValue(string strName,int nBeamNo)
        {
            // nBeamNo is the 1-based model number (segment index plus one) computed by
            // InsertInfoToBeam. The record comes from m_SpreInfo as loaded for the current floor.
            // If no beam has that number, the empty string is returned and the caller still writes
            // it.
            Hi_SpreBeamInfo spBeam = new Hi_SpreBeamInfo();
            bool bBeam = m_SpreInfo.ReturnSpreBeamInfoByMdlNo(nBeamNo,ref spBeam);
            if (!bBeam)
                return "";
            string strValue = "";
            // A name that matches no case leaves strValue empty. The switch also handles names
            // that ReturnBeamParaName does not list, such as 箍筋等级, 左端刚域 and 底框梁左端轴力.
            switch (strName)
            {
                case "梁混凝土强度等级":
                    strValue= spBeam.BeamConcreteGrade();
                    break;
                case "梁刚度系数":
                    // The value is rounded to two places and printed with two decimals. For
                    // example, 1.234 becomes "1.23" and 1 becomes "1.00".
                    strValue = Math.Round(spBeam.BeamGangDuCoef(),2).ToString("0.00");
                    break;
                case "梁构造措施抗震等级":
                    strValue = spBeam.BeamGZKZDJ();
                    break;
                case "梁抗震等级":
                    strValue = spBeam.BeamKZDJ();
                    break;
                case "箍筋等级":
                    strValue = spBeam.BeamHoopStl();
                    break;
                case "是否混凝土梁":
                    strValue = ConvertToString(spBeam.BeamIsConcrete());
                    break;
                case "是否耗能梁":
                    strValue = ConvertToString(spBeam.BeamIsHaoNeng());
                    break;
                case "是否连梁":
                    strValue= ConvertToString(spBeam.BeamIsLianLiang());
                    break;
                case "是否门钢梁":
                    strValue= ConvertToString(spBeam.BeamIsMenGang());
                    break;
                case "是否劲性混凝土":
                    strValue= ConvertToString(spBeam.BeamIsRainCon());
                    break;
                case "是否钢结构":
                    strValue = ConvertToString(spBeam.BeamIsSteel());
                    break;
                case "是否调幅梁":
                    // Unlike the other yes/no keys, this one yields "0" or "1" rather than 否/是.
                    // Any nonzero code, for instance 2, gives "1".
                    int nTiaoFu = spBeam.BeamIsTiaofu();
                    if (nTiaoFu == 0)
                        strValue = "0";
                    else
                        strValue = "1";
                    break;
                case "是否转换梁":
                    strValue= ConvertToString(spBeam.BeamIsZhuanHuan());
                    break;
                case "是否组合梁":
                    strValue= ConvertToString(spBeam.BeamIsZuHe());
                    break;
                case "梁主筋等级":
                    strValue= spBeam.BeamMainStl();
                    break;
                case "扭矩折减系数":
                    strValue = Math.Round(spBeam.BeamNiuZhuanCoef(),2).ToString("0.00");
                    break;
                case "左端约束情况":
                    // BeamRest fills both end restraints in one call. The left key keeps the first
                    // out value and the right key below keeps the second. Each is then mapped
                    // through ConvertToRestString, so code 1 gives 铰接.
                    int nB1 = 0,nB2 = 0;
                    spBeam.BeamRest(ref nB1, ref nB2);
                    strValue = ConvertToRestString(nB1);
                    break;
                case "右端约束情况":
                    int nE1 = 0, nE2 = 0;
                    spBeam.BeamRest(ref nE1, ref nE2);
                    strValue = ConvertToRestString(nE2);
                    break;
                case "梁钢号":
                    strValue= spBeam.BeamSteelGrade();
                    break;
                case "梁型钢骨的钢号":
                    strValue= spBeam.BeamSteelRibGrade();
                    break;
                case "保护层参数":
                    strValue= spBeam.BeamStlCover().ToString();
                    break;
                case "调幅系数":
                    strValue = Math.Round(spBeam.BeamTiaoFuCoef(), 2).ToString("0.00");
                    break;
                case "连梁配筋方式":
                    // Codes 1 to 3 name a reinforcement layout. Any other code, 0 included, leaves
                    // the empty string.
                    int nType = spBeam.BeamWallStlType();
                    if (nType == 1)
                        strValue = "交叉配筋";
                    else if (nType == 2)
                        strValue = "对角暗撑";
                    else if (nType == 3)
                        strValue = "对角斜筋";
                    break;
                case "梁是否按实体计算":
                    strValue = ConvertToString(spBeam.IsBeamSolid());
                    break;
                case "平面外长度":
                    strValue = Math.Round(spBeam.BeamMianwai(), 2).ToString("0.00");
                    break;
                case "左端刚域":
                    // BeamRigid and, further down, BeamDKF return the start and end values
                    // together. Each key keeps one of the pair and prints it with two decimals, so
                    // 0.5 gives "0.50".
                    float fRigidStart1 = 0, fRigidEnd1 = 0;
                    spBeam.BeamRigid(ref fRigidStart1, ref fRigidEnd1);
                    strValue = fRigidStart1.ToString("0.00");
                    break;
                case "右端刚域":
                    float fRigidStart2 = 0, fRigidEnd2 = 0;
                    spBeam.BeamRigid(ref fRigidStart2,ref fRigidEnd2);
                    strValue = fRigidEnd2.ToString("0.00");
                    break;
                case "底框梁左端轴力":
                    float fAxialStart1 = 0, fAxialEnd1 = 0;
                    spBeam.BeamDKF(ref fAxialStart1,ref fAxialEnd1);
                    strValue = fAxialStart1.ToString("0.00");
                    break;
                case "底框梁右端轴力":
                    float fAxialStart2 = 0, fAxialEnd2 = 0;
                    spBeam.BeamDKF(ref fAxialStart2,ref fAxialEnd2);
                    strValue = fAxialEnd2.ToString("0.00");
                    break;
                case "梁活荷载折减":
                    // The value is rounded but printed with the default format, so 0.5 gives "0.5"
                    // where the neighbouring keys would give "0.50".
                    double dHHZJ= Math.Round(spBeam.BeamHHZJXS(),2);
                    strValue = dHHZJ.ToString();
                    break;
                case "梁活荷质量折减系数":
                    // No explicit rounding is done; the "0.00" format rounds only for display, so
                    // 0.456 prints as "0.46".
                    double dHHGE = spBeam.BeamHHGEXS();
                    strValue = dHHGE.ToString("0.00");
                    break;
                case "梁是否包络设计":
                    strValue = ConvertToString(spBeam.IsBeamEnvelope());
                    break;
                case "梁重要性系数":
                    // As with 梁活荷载折减, the default format drops trailing zeros, so a factor of 1.1
                    // prints as "1.1" and 1 prints as "1".
                    strValue = Math.Round(spBeam.BeamEta(),2).ToString();
                    break;
                case "是否人防梁":
                    strValue= ConvertToString(spBeam.IsBeamAd());
                    break;
                case "梁性能设计类型":
                    // Codes 1 to 3 select a performance category. Any other code leaves the empty
                    // string.
                    int nPer =spBeam.BeamPerformType();
                    if (nPer == 1)
                        strValue = "关键";
                    else if (nPer == 2) //普通竖向构件
                        strValue = "普通竖向";
                    else if (nPer == 3) //消能构件
                        strValue = "耗能";
                    break;
            }
            return strValue;
        }
        //返回柱的值
        public string ReturnColumnParaValue(string strName, int nColNo)
        {
            // nColNo is the 1-based column model number from InsertInfoToColumn. A failed lookup
            // returns the empty string before ColumnCL is touched.
            Hi_SpreColumnInfo spColumn = new Hi_SpreColumnInfo();
            bool bCol = m_SpreInfo.ReturnSpreColumnInfoByMdlNo(nColNo, ref spColumn);
            if (!bCol)
                return "";
            string strValue = "";
            // ColumnCL fills all six length values before the switch, so they are fetched whatever
            // the key. The first four feed the coefficient keys, and the last two feed the
            // X/Y向计算长度 keys.
            float fAsia = 0, fAsic = 0, fCax = 0, fCay = 0, fCdx = 0, fCdy = 0;
            spColumn.ColumnCL(ref fAsia, ref fAsic, ref fCax, ref fCay, ref fCdx, ref fCdy);
            switch (strName)
            {
                case "是否边框柱":
                    strValue = ConvertToString(spColumn.ColumnBK());
                    break;
                case "柱X向计算长度系数":
                    strValue = fAsia.ToString("0.00");
                    break;
                case "柱Y向计算长度系数":
                    strValue = fAsic.ToString("0.00");
                    break;
                case "柱X向无侧移计算长度系数":
                    strValue = fCax.ToString("0.00");
                    break;
                case "柱Y向无侧移计算长度系数":
                    strValue = fCay.ToString("0.00");
                    break;
                case "X向计算长度":
                    strValue = fCdx.ToString("0.00");
                    break;
                case "Y向计算长度":
                    strValue = fCdy.ToString("0.00");
                    break;
                case "柱混凝土强度等级":
                    strValue = spColumn.ColumnConcreteGrade();
                    break;
                case "柱重要性系数":
                    double dEta = spColumn.ColumnEta();
                    strValue = dEta.ToString("0.00");
                    break;
                case "柱抗震构造措施的抗震等级":
                    strValue = spColumn.ColumnGZKZDJ();
                    break;
                case "柱活荷载质量折减":
                    double dGe = Math.Round(spColumn.ColumnHHGEXS(),2);
                    strValue = dGe.ToString("0.00");
                    break;
                case "柱活荷载折减":
                    double dZJ = Math.Round(spColumn.ColumnHHZJXS(),2);
                    strValue = dZJ.ToString("0.00");
                    break;
                case "柱箍筋等级":
                    strValue = spColumn.ColumnHoopStl();
                    break;
                case "是否为混凝土":
                    strValue = ConvertToString(spColumn.ColumnIsConcrete());
                    break;
                case "是否为劲性混凝土":
                    strValue = ConvertToString(spColumn.ColumnIsRainCon());
                    break;
                case "是否为钢柱":
                    strValue = ConvertToString(spColumn.ColumnIsSteel());
                    break;
                case "柱抗震等级":
                    strValue = spColumn.ColumnKZDJ();
                    break;
                case "主筋等级":
                    strValue = spColumn.ColumnMainStl();
                    break;
                case "柱性能设计类型":
                    int nPer =spColumn.ColumnPerformType();
                    if (nPer == 1)
                        strValue = "关键";
                    else if (nPer == 2) //普通竖向构件
                        strValue = "普通竖向";
                    else if (nPer == 3) //消能构件
                        strValue = "耗能";
                    break;
                case "柱底端约束":
                    // ColumnRest takes the top restraint as its first argument and the bottom as
                    // its second. This key converts the second value; the next key converts the
                    // first.
                    int nBottom1 = 0, nTop1=0; 
                    spColumn.ColumnRest(ref nTop1,ref nBottom1);
                    strValue = ConvertToRestString(nBottom1);
                    break;
                case "柱顶端约束":
                    int nTop2 = 0, nBottom2 = 0;
                    spColumn.ColumnRest(ref nTop2,ref nBottom2);
                    strValue = ConvertToRestString(nTop2);
                    break;
                case "柱底端刚域":
                    float fRigidBottom1 = 0, fRigidTop1 = 0;
                    // ColumnRigid returns bottom then top. The bottom key prints the first and the
                    // top key the second, both with two decimals.
                    spColumn.ColumnRigid(ref fRigidBottom1,ref fRigidTop1);
                    strValue = fRigidBottom1.ToString("0.00");
                    break;
                case "柱顶端刚域":
                    float fRigidBottom2 = 0, fRigidTop2 = 0;
                    spColumn.ColumnRigid(ref fRigidBottom2,ref fRigidTop2);
                    strValue = fRigidTop2.ToString("0.00");
                    break;
                case "柱X向剪力系数":
                    // ColumnShear returns the X and Y factors in that order. Each key prints one
                    // of them with two decimals.
                    float fShearX1 = 0, fShearY1 = 0;
                    spColumn.ColumnShear(ref fShearX1,ref fShearY1);
                    strValue = fShearX1.ToString("0.00");
                    break;
                case "柱Y向剪力系数":
                    float fShearX2 = 0, fShearY2 = 0;
                    spColumn.ColumnShear(ref fShearX2,ref fShearY2);
                    strValue = fShearY2.ToString("0.00");
                    break;
                case "柱钢号":
                    strValue = spColumn.ColumnSteelGrade();
                    break;
                case "柱型钢骨的钢号":
                    strValue = spColumn.ColumnSteelRibGrade();
                    break;
                case "保护层厚度":
                    // The cover is printed with the default format, so an integer cover of 25
                    // becomes "25".
                    strValue = spColumn.ColumnStlCover().ToString();
                    break;
                case "轴压比限值增量":
                    strValue = spColumn.ColumnZYBZJ().ToString("0.00");
                    break;
                case "是否包络设计柱":
                    strValue = ConvertToString(spColumn.IsColmEnvelope());
                    break;
                case "是否人防柱":
                    strValue = ConvertToString(spColumn.IsColumnAd());
                    break;
                case "是否按实体单元计算柱":
                    strValue = ConvertToString(spColumn.IsColumnSolid());
                    break;
                case "是否角柱":
                    strValue = ConvertToString(spColumn.IsJIAOZHU());
                    break;
                case "是否门钢柱":
                    strValue = ConvertToString(spColumn.IsMENGANGZHU());
                    break;
                case "是否水平转换柱":
                    strValue = ConvertToString(spColumn.IsSPZH());
                    break;
                case "是否贮仓支柱":
                    strValue = ConvertToString(spColumn.IsZCZZ());
                    break;
                case "是否转换柱":
                    strValue = ConvertToString(spColumn.IsZHUANHUANZHU());
                    break;
            }
            return strValue;
        }
        //返回支撑值
        public string RetrunBraceParaValue(string strName, int nBraceNo)
        {
            // nBraceNo is the 1-based brace model number from InsertInfoToBrace. The lookup reads
            // m_SpreInfo as loaded with brace data for the current floor.
            Hi_SpreBraceInfo spBrace = new Hi_SpreBraceInfo();
            bool bBrace = m_SpreInfo.ReturnSpreBraceInfoByMdlNo(nBraceNo, ref spBrace);
            if (!bBrace)
                return "";
            float fCax = 0, fCay = 0, fCdx = 0, fCdy = 0;
            // BraceCL fills two coefficients and two lengths up front. The first four cases print
            // one of them each with two decimals.
            spBrace.BraceCL(ref fCax, ref fCay, ref fCdx, ref fCdy);
            string strData = "";
            switch (strName)
            {
                case "支撑X向计算长度系数":
                    strData = fCax.ToString("0.00");
                    break;
                case "支撑Y向计算长度系数":
                    strData = fCay.ToString("0.00");
                    break;
                case "支撑X向计算长度":
                    strData = fCdx.ToString("0.00");
                    break;
                case "支撑Y向计算长度":
                    strData = fCdy.ToString("0.00");
                    break;
                case "支撑混凝土强度":
                    strData = spBrace.BraceConcreteGrade();
                    break;
                case "支撑重要性系数":
                    double dEta = spBrace.BraceEta();
                    strData = dEta.ToString("0.00");
                    break;
                case "支撑抗震构造措施的抗震等级":
                    strData = spBrace.BraceGZKZDJ();
                    break;
                case "支撑活荷重力荷载代表值组合系数":
                    double dhe = spBrace.BraceHHGEXS();
                    strData = dhe.ToString("0.00");
                    break;
                case "支撑活荷折减系数":
                    strData = spBrace.BraceHHZJXS().ToString("0.00");
                    break;
                case "箍筋等级":
                    strData = spBrace.BraceHoopStl();
                    break;
                case "是否为混凝土":
                    strData = ConvertToString(spBrace.BraceIsConcrete());
                    break;
                case "是否是劲性混凝土":
                    strData = ConvertToString(spBrace.BraceIsRainCon());
                    break;
                case "是否为钢结构":
                    strData = ConvertToString(spBrace.BraceIsSteel());
                    break;
                case "支撑抗震等级":
                    strData = spBrace.BraceKZDJ();
                    break;
                case "主筋等级":
                    strData = spBrace.BraceMainStl();
                    break;
                case "支撑性能设计类型":
                    int nPer = spBrace.BracePerformType();
                    if (nPer == 1)
                        strData = "关键";
                    else if (nPer == 2) //普通竖向构件
                        strData = "普通竖向";
                    else if (nPer == 3) //消能构件
                        strData = "耗能";
                    break;
                case "支撑底端约束":
                    // BraceRest fills the top and then the bottom restraint; the bottom key reads
                    // the one passed second.
                    int nBottom1 = 0, nTop1 = 0;
                    spBrace.BraceRest(ref nTop1,ref nBottom1);
                    strData = ConvertToRestString(nBottom1);
                    break;
                case "支撑顶端约束":
                    int nBottom2 = 0,nTop2 = 0;
                    spBrace.BraceRest(ref nTop2,ref nBottom2);
                    strData = ConvertToRestString(nTop2);
                    break;
                case "支撑钢号":
                    strData = spBrace.BraceSteelGrade();
                    break;
                case "支撑型钢骨钢号":
                    strData = spBrace.BraceSteelRibGrade();
                    break;
                case "保护层厚度":
                    strData = spBrace.BraceStlCover().ToString();
                    break;
                case "是否为人防支撑":
                    strData = ConvertToString(spBrace.IsBraceAd());
                    break;
                case "是否包络设计支撑":
                    strData = ConvertToString(spBrace.IsBraceEnvelope());
                    break;
                case "是否按实体单元计算支撑":
                    strData = ConvertToString(spBrace.IsBraceSolid());
                    break;
                case "是否是桁架支撑":
                    // IsBraceTruss already yields a string, so its result is stored as returned
                    // instead of passing through ConvertToString.
                    strData = spBrace.IsBraceTruss();
                    break;
                case "是否是角柱撑":
                    strData = ConvertToString(spBrace.IsJIAOZHUC());
                    break;
                case "是否框支撑":
                    strData = ConvertToString(spBrace.IsKUANGZHIC());
                    break;
                case "是否是普通斜杆":
                    strData = ConvertToString(spBrace.IsPUTONGXC());
                    break;
                case "是否是人字撑":
                    strData = ConvertToString(spBrace.IsRENZIC());
                    break;
                case "是否是十字撑":
                    strData = ConvertToString(spBrace.IsSHIZC());
                    break;
                case "是否是转换撑":
                    strData = ConvertToString(spBrace.IsZHUANHUANC());
                    break;
                case "是否水平转换撑":
                    strData = ConvertToString(spBrace.IsZHUANHUANC());
                    break;
            }
            return strData;
        }
        //返回墙梁值
        public string RetrunWallBeamParaValue(string strName, int nWallBeamNo)
        {
            // nWallBeamNo is the wall model number from InsertInfoToWall. The wall beam record is
            // looked up under that number in the wall data loaded for the floor.
            Hi_SpreWallBeamInfo spWallBeam = new Hi_SpreWallBeamInfo();
            bool bWB = m_SpreInfo.ReturnSpreWBInfoByMdlNo(nWallBeamNo, ref spWallBeam);
            if (!bWB)
                return "";
            string strValue = "";
            if (bWB)
            {
                switch (strName)
                {
                    case "是否为人防墙":
                        strValue = ConvertToString(spWallBeam.IsWBAd());
                        break;
                    case "是否为包络设计墙":
                        strValue = ConvertToString(spWallBeam.IsWBEnvelope());
                        break;
                    case "是否按实体单元计算墙":
                        strValue = ConvertToString(spWallBeam.IsWBSolid());
                        break;
                    case "墙混凝土强度":
                        strValue = spWallBeam.WallBeamConcreteGrade();
                        break;
                    case "墙梁重要性系数":
                        double dEta = spWallBeam.WallBeamEta();
                        strValue = dEta.ToString("0.00");
                        break;
                    case "连梁折减系数":
                        // WallBeamGDZJ answers the 连梁折减系数 key and is printed with two decimals,
                        // for example 0.7 as "0.70".
                        double dGang = spWallBeam.WallBeamGDZJ();
                        strValue = dGang.ToString("0.00");
                        break;
                    case "墙抗震构造措施的抗震等级":
                        strValue = spWallBeam.WallBeamGZKZDJ();
                        break;
                    case "墙梁活荷重力荷载代表值组合系数":
                        double dHe = spWallBeam.WallBeamHHGEXS();
                        strValue = dHe.ToString("0.00");
                        break;
                    case "墙梁活荷载折减系数":
                        strValue = spWallBeam.WallBeamHHZJXS().ToString("0.00");
                        break;
                    case "墙梁箍筋等级":
                        strValue = spWallBeam.WallBeamHoopStl();
                        break;
                    case "墙梁是否为混凝土":
                        strValue = ConvertToString(spWallBeam.WallBeamIsConcrete());
                        break;
                    case "墙梁是否为钢板剪力墙":
                        strValue = ConvertToString(spWallBeam.WallBeamIsSteel());
                        break;
                    case "墙抗震等级":
                        strValue = spWallBeam.WallBeamKZDJ();
                        break;
                    case "墙梁主筋等级":
                        strValue = spWallBeam.WallBeamMainStl();
                        break;
                    case "墙梁按性能设计时的构件类型":
                        int nPer = spWallBeam.WallBeamPerformType();
                        // For codes outside 1 to 3 this branch sets the empty string explicitly.
                        // The result matches the beam, column and brace versions, which simply
                        // leave the initial value.
                        if (nPer == 1)
                            strValue = "关键";
                        else if (nPer == 2) //普通竖向构件
                            strValue = "普通竖向";
                        else if (nPer == 3) //消能构件
                            strValue = "耗能";
                        else{
                            strValue = "";
                        }
                        break;
                    case "墙梁钢号":
                        strValue = spWallBeam.WallBeamSteelGrade();
                        break;
                    case "墙梁保护层厚度":
                        // The cover is an integer and is printed with the default format, for
                        // example 20 as "20".
                        int nWallBeamCover= spWallBeam.WallBeamStlCover();
                        strValue = nWallBeamCover.ToString();
                        break;
                    case "钢板剪力墙钢板厚度":
                        strValue = spWallBeam.WallBeamStlThick().ToString();
                        break;
                    case "墙梁配筋方式":
                        int nType= spWallBeam.WallBeamStlType();
                        if (nType == 1)
                            strValue = "交叉配筋";
                        else if (nType == 2)
                            strValue = "对角暗撑";
                        else if (nType == 3)
                            strValue = "对角斜筋";
                        break;
                }
            }
            return strValue;
        }
        //返回墙柱值
       public string ReturnWallColumnParaValue(string strName, int nWallColumnNo)
        {
            // The lookup fills a list of wall column records for one wall number. Entries may be
            // null, so the non-null ones are counted before choosing which records to read.
            List<Hi_SpreWallColumnInfo> lstWallColumn = new List<Hi_SpreWallColumnInfo>();
            bool bW = m_SpreInfo.ReturnSpreWCInfoByMdlNo(nWallColumnNo,ref lstWallColumn);
            if (!bW)
                return "";
            int nNum = 0;
            foreach( var wc in lstWallColumn)
            {
                if (wc != null)
                    nNum++;
            }
            Hi_SpreWallColumnInfo spWC1=null;
            Hi_SpreWallColumnInfo spWC2 = null;
            // With no records the result is empty. With one record, spWC1 is the first non-null
            // entry among the first three slots. With two or more, spWC1 is slot 0, or slot 1 if
            // slot 0 is null, and spWC2 is slot 2, which may itself be null.
            if (nNum == 0)
                return "";
            else if (nNum == 1)
            {
                // For example, a list of [null, A, null] counts one record and gives spWC1 = A
                // with no second value.
                if (lstWallColumn[0] != null)
                    spWC1 = lstWallColumn[0];
                else if (lstWallColumn[1] != null)
                    spWC1 = lstWallColumn[1];
                else if (lstWallColumn[2] != null)
                    spWC1 = lstWallColumn[2];
            }
            else {
                // For example, [A, B, C] gives spWC1 = A and spWC2 = C. Slot 1 is read only when
                // slot 0 is null.
                if (lstWallColumn[0] != null)
                    spWC1 = lstWallColumn[0];
                else if (lstWallColumn[1] != null)
                    spWC1 = lstWallColumn[1];
                spWC2 = lstWallColumn[2];
            }
            if (spWC1 == null && spWC2 == null)
                return "";
            string strValue = "";

            // Only 是否是双肢墙, 是否是短肢剪力墙, 墙柱的重要性系数 and the performance type key append the second
            // record after a semicolon. Every other key reads spWC1 alone.
            if (spWC1!=null)
            switch (strName)
            {
                    case "是否是双肢墙" :
                       // With both records present this yields text such as "是;否", first record
                       // then third slot.
                       strValue=   ConvertToString(spWC1.IsEDUAL());
                        if (spWC2 != null)
                            strValue += ";" + ConvertToString(spWC2.IsEDUAL());
                        break;
                    case "是否为转换梁拖墙":
                     strValue = ConvertToString(spWC1.IsEKZ());
                        break;
                    case "是否是短肢剪力墙":
                        strValue = ConvertToString(spWC1.IsESHORT());
                        if (spWC2 != null)
                            strValue += ";" + ConvertToString(spWC2.IsESHORT());
                        break;
                    case "是否是地下室外墙":
                        strValue = ConvertToString(spWC1.IsEWBASEOUT());
                        break;
                    case "墙混凝土强度":
                        strValue = spWC1.WallColumnConcreteGrade();
                        break;
                    case "是否是临空墙":
                        strValue = ConvertToString(spWC1.IsEWLINKONG());
                        break;
                    case "是否是砌体墙":
                        strValue = ConvertToString(spWC1.IsEWQITI());
                        break;
                    case "是否为人防墙":
                        strValue = ConvertToString(spWC1.IsWCAd());
                        break;
                    case "是否为包络设计墙":
                        strValue = ConvertToString(spWC1.IsWCEnvelope());
                        break;
                    case "临空墙荷载":
                        // The load is printed only when the wall is flagged as 临空墙. Otherwise the
                        // early break leaves the empty string.
                        if (ConvertToString(spWC1.IsEWLINKONG()) == "否")
                            break;
                        double dLinKong = spWC1.LinKongLoad();
                        strValue = dLinKong.ToString("0.00");
                        break;
                    case "墙柱水平分布筋等级":
                        strValue = spWC1.WallColumnDsStl();
                        break;
                    case "墙柱的重要性系数":
                        // Math.Abs drops any sign on the stored factor, so -1.05 and 1.05 both
                        // print "1.05". With two records the result looks like "1.05;1.00".
                        double dEta = Math.Abs(spWC1.WallColumnEta());
                        strValue = dEta.ToString("0.00");
                        if (spWC2 != null)
                            strValue += ";" + Math.Abs(spWC2.WallColumnEta()).ToString("0.00");
                        break;
                    case "墙抗震构造措施的抗震等级":
                        strValue = spWC1.WallColumnGZKZDJ();
                        break;
                    case "墙柱活荷载重力荷载代表值组合值系数":
                        double dGe = spWC1.WallColumnHHGEXS();
                        strValue = dGe.ToString("0.00");
                        break;
                    case "墙柱活荷载折减系数":
                        // Rounded to two places but printed with the default format, so 0.5 gives
                        // "0.5" rather than "0.50".
                        double dHHZJ = Math.Round(spWC1.WallColumnHHZJXS(),2);
                        strValue = dHHZJ.ToString();
                        break;
                    case "墙柱是否为混凝土":
                        strValue = ConvertToString(spWC1.WallColumnIsConcrete());
                        break;
                    case "墙柱是否为钢板剪力墙":
                        strValue = ConvertToString(spWC1.WallColumnIsSteel());
                        break;
                    case "墙抗震等级":
                        strValue = spWC1.WallColumnKZDJ();
                        break;
                    case "墙柱主筋等级":
                        strValue = spWC1.WallColumnMainStl();
                        break;
                    case "墙柱按性能设计时的构件类型":
                        // The absolute value is taken before mapping, so a stored -2 also yields
                        // 普通竖向. With two records the result looks like "关键;耗能".
                        strValue = ConvertToPerformType(Math.Abs(spWC1.WallColumnPerformType()));
                        if (spWC2 != null)
                            strValue += ";" + ConvertToPerformType(Math.Abs(spWC2.WallColumnPerformType()));
                        break;
                    case "墙身竖向分布筋配筋率":
                        strValue = spWC1.WallColumnRou().ToString("0.00");
                        break;
                    case "墙柱钢号":
                        strValue = spWC1.WallColumnSteelGrade();
                        break;
                    case "墙柱保护层厚度":
                        int nWallColumnCover = spWC1.WallColumnStlCover();
                        strValue = nWallColumnCover.ToString();
                        break;
                    case "钢板剪力墙钢板厚度":
                        strValue = spWC1.WallColumnStlThick().ToString();
                        break;
                    case "墙柱竖向分布筋等级":
                        strValue = spWC1.WallColumnVDsStl();
                        break;
                    case "边缘构件箍筋":
                        strValue = spWC1.WallEdgeHoopStl();
                        break;
            }
            return strValue;
        }
        //返回楼板值
        public string ReturnSlabParaValue(string strName,int nFlrIdx)
        {
            // Loads the tower data for the floor index passed by InsertInfoToSlab. That index is
            // 0-based, while the member loaders there get iFlr+1. m_SpreTowInfo must already be
            // set by InsertInfoToSlab.
            m_SpreTowInfo.LoadFloorInfo(nFlrIdx);
            string strValue = "";
            switch(strName)
            {
                case "楼板混凝土强度":
                    // Prefixes the numeric grade with C, so a grade of 30 becomes "C30". Any other
                    // key returns the empty string.
                    strValue = "C" + m_SpreTowInfo.SlabConcreteGrade().ToString();
                    break;
            }
            return strValue;
        }
        //返回梁参数名
        public List<string> ReturnBeamFamilyInstancePara()
        {
            // Returns the names of family instance parameters that Hi_TPara reports for the
            // structural framing category. These are the Revit-side names a caller can place in
            // valueList.
            List<Parameter> listPara = Hi_TPara.ReturnFamilyInstancPara(m_Cmd.commandData, BuiltInCategory.OST_StructuralFraming);
            List<string> listStrName = listPara.ConvertAll(e => e.Definition.Name);
            return listStrName;
        }
        //返回柱参数名
        public List<string> ReturnColumnFamilyInstancePara()
        {
            // Same as the beam version but for the structural column category. That category also
            // holds the instances the brace insert reads.
            List<Parameter> listPara = Hi_TPara.ReturnFamilyInstancPara(m_Cmd.commandData, BuiltInCategory.OST_StructuralColumns);
            List<string> listStrName = listPara.ConvertAll(e => e.Definition.Name);
            return listStrName;
        }
        //返回墙类信息实例参数
        public List<string> ReturnWallInstancePara()
        {
            // Parameter names come from Hi_TPara's wall query. The same names are used for both
            // wall beam and wall column inserts.
            List<Parameter> listPara = Hi_TPara.ReturnWallPara(m_Cmd.commandData);
            List<string> listStrName = listPara.ConvertAll(e => e.Definition.Name);
            return listStrName;
        }
        //返回楼板实例信息
        public List<string> ReturnSlabInstance()
        {
            // Parameter names come from Hi_TPara's slab query. They are matched by name in
            // InsertInfoToSlab through LookupParameter.
            List<Parameter> listPara = Hi_TPara.ReturnSlabPara(m_Cmd.commandData);
            List<string> listStrName = listPara.ConvertAll(e => e.Definition.Name);
            return listStrName;
        }
        //绑定梁参数到建筑信息模型
        public void BindBeamPreShareParamter(List<string> paraList)
        {
            // Revit only allows document changes inside an open transaction, so the work sits
            // between TransStart and TransEnd. Definitions are created before the 前处理计算参数 group is
            // bound to structural framing under PG_DATA.
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            BindPreShareParamter(paraList);
            //定义获得梁族实例类别
            Category beamCate = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming);
            Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, beamCate, "前处理计算参数", paraList, BuiltInParameterGroup.PG_DATA);
            Hi_TSystem.TransEnd(trans); //事务运行
        }
        //绑定柱参数到建筑信息模型
        public void BindColumnPreShareParamter(List<string> paraList)
        {
            // Same sequence as for beams: create the text definitions, then bind the group to the
            // structural column category in one transaction.
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            BindPreShareParamter(paraList);
            //定义获得柱族实例类别
            Category columnCate = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralColumns);
            Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, columnCate, "前处理计算参数", paraList, BuiltInParameterGroup.PG_DATA);
            Hi_TSystem.TransEnd(trans); //事务运行
        }
        //绑定墙参数到建筑信息模型
        public void BindWallPreShareParamter(List<string> paraList)
        {
            // Binds the same group to the walls category. Walls carry both wall beam and wall
            // column items, so the list can mix keys from both name lists.
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            BindPreShareParamter(paraList);
            //定义获得墙实例类别
            Category wallCate = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Walls);
            Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, wallCate, "前处理计算参数", paraList, BuiltInParameterGroup.PG_DATA);
            Hi_TSystem.TransEnd(trans); //事务运行
        }
        //绑定楼板参数到建筑信息模型
        public void BindSlabPreShareParamter(List<string> paraList)
        {
            // Binds the group to the floors category, where InsertInfoToSlab later writes one
            // value per floor to every matching slab.
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            BindPreShareParamter(paraList);
            //定义获得楼板实例类别
            Category slabCate = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Floors);
            Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, slabCate, "前处理计算参数", paraList, BuiltInParameterGroup.PG_DATA);
            Hi_TSystem.TransEnd(trans); //事务运行
        }
        //参数项到梁族实例参数项
        public void InsertInfoToBeam(List<string>keyList,List<string>valueList)
        {
            // keyList holds preprocessing item names and valueList the Revit parameter names at
            // the same positions, so valueList needs at least keyList.Count entries. All floors
            // are processed inside this one transaction.
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            // The project path is derived from the Revit document's file path, so the document
            // must have been saved to a path that ReturnNorratroPath can resolve.
            string strPath = Hi_TFilePath.ReturnNorratroPath(m_Cmd.Doc.PathName); //返回工程文件所在YJK路径
            Hi_BuildProject project = Hi_BuildProject.BdrProjectInfo(strPath, false); //读取工程整体信息
            project.LoadFloorInfoAll(); //加载所有楼层信息
            int nFlrNum = project.FloorNum(); //获得楼层总数
            for (int iFlr = 0; iFlr < nFlrNum; iFlr++)
            {
                Hi_BuildFloor buildFlr = project.FindBuildFloorByIdx(iFlr); //获得当前楼层信息
                // m_SpreInfo is replaced on each floor with that floor's beam data, using a
                // 1-based floor number. ReturnBeamParaValue inside this iteration therefore
                // answers for the current floor only.
                m_SpreInfo = Hi_LoadSpre.LoadSpre(iFlr+1, Hi_LoadSpre.EN_SPREINFOTYPE.BEAM); //加载梁层信息
                double dLevelTop = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelTop); //当前顶部标高
                // Only beams whose reference level lies near this floor's converted top elevation
                // are returned, as filtered in ReturnBeamCurves.
                var curveList = ReturnBeamCurves(dLevelTop); //读取所有Revit标高中梁曲线
                foreach (var iCurveInfo in curveList)
                {
                    if (iCurveInfo.Curve == null)
                        continue;
                    // The null check is on Curve, but ActrualCurve is the geometry copied,
                    // converted to model space and matched.
                    Mi_Curve revitCurve =m_Bopera.CvR2Y3D( iCurveInfo.ActrualCurve.Copy(),true); //Revit曲线信息转YJK曲线信息
                    // The value 500 is passed to FindBeamByGeo as given. A null result means the
                    // Revit beam has no counterpart on this floor, and none of its parameters are
                    // changed.
                    Hi_BeamSeg beamSeg=buildFlr.FindBeamByGeo(revitCurve, 500); //查找YJK中对应梁信息
                    if (beamSeg != null)
                    {
                        // Segment indices are 0-based while the record lookups take 1-based
                        // numbers, so index 0 becomes model number 1.
                        int nBeamNo = beamSeg.Idx + 1; //梁模型编号
                        int nParaNum = keyList.Count; //参数个数
                        for (int iPara = 0; iPara < nParaNum; iPara++)
                        {
                            // A parameter missing from this instance is skipped, so an unbound
                            // name in valueList simply has no effect.
                            var beamPara=iCurveInfo.Instance.LookupParameter(valueList[iPara]); //获得参数信息
                            if (beamPara != null)
                            {
                                string strDataValue = ReturnBeamParaValue(keyList[iPara], nBeamNo); //获得参数信息
                                // Conversion errors are caught inside InsertParaValue, so one bad
                                // value does not stop the remaining parameters or beams.
                                InsertParaValue(iCurveInfo.Instance, beamPara, strDataValue); //插入信息
                            }
                        }
                    }
                }
            }
            Hi_TSystem.TransEnd(trans); //事务结束
        }
        //参数项到柱族实例参数项
        public void InsertInfoToColumn(List<string>keyList, List<string>valueList)
        {
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            string strPath = Hi_TFilePath.ReturnNorratroPath(m_Cmd.Doc.PathName); //返回工程文件所在YJK路径
            Hi_BuildProject project = Hi_BuildProject.BdrProjectInfo(strPath, false); //读取工程整体信息
            project.LoadFloorInfoAll(); //加载所有楼层信息
            int nFlrNum = project.FloorNum(); //获得楼层总数
            for (int iFlr = 0; iFlr < nFlrNum; iFlr++)
            {
                Hi_BuildFloor buildFlr = project.FindBuildFloorByIdx(iFlr); //获得当前楼层信息
                // Column data for the floor, again with a 1-based floor number, replaces whatever
                // m_SpreInfo held before.
                m_SpreInfo = Hi_LoadSpre.LoadSpre(iFlr+1, Hi_LoadSpre.EN_SPREINFOTYPE.COLUMN); //加载柱层信息
                double dLevelTop = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelTop); //当前顶部标高
                double dLevelBtn = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelBottom); //当前底部标高
                // With isColumn set to true, only point-placed instances come back, and each must
                // have its mid-height inside this floor.
                var curveList = ReturnColumnCurves(dLevelTop,dLevelBtn,true); //读取所有Revit标高中柱曲线
                foreach (var iCurveInfo in curveList)
                {
                    if (iCurveInfo.Point == null)
                        continue;
                    // The Revit column is rebuilt as a vertical line at the insertion point's X
                    // and Y. It runs from base level plus base offset up to top level plus top
                    // offset. For example, levels at 0 and 3000 with offsets 0 and -100 give a
                    // line from z=0 to z=2900.
                    Mi_XYZ beginPoint = new Mi_XYZ( iCurveInfo.Point.X,iCurveInfo.Point.Y,iCurveInfo.BaseLevel.Elevation+iCurveInfo.BaseOffset);
                    Mi_XYZ endPoint = new Mi_XYZ( iCurveInfo.Point.X, iCurveInfo.Point.Y, iCurveInfo.TopLevel.Elevation + iCurveInfo.TopOffset);
                    Mi_Line revitLine = new Mi_Line( beginPoint, endPoint);
                    Mi_Line columnLine = m_Bopera.CvR2Y3D(revitLine.Copy(), true) as Mi_Line; //Revit曲线信息转YJK曲线信息
                    Hi_ColumnSeg columnSeg = buildFlr.FindColumnByGeo(columnLine, 500); //查找YJK中对应柱信息
                    if (columnSeg != null)
                    {
                        int nColNo = columnSeg.Idx + 1; //柱模型编号
                        int nParaNum = keyList.Count; //参数个数
                        for (int iPara = 0; iPara < nParaNum; iPara++)
                        {
                            var colPara = iCurveInfo.Instance.LookupParameter(valueList[iPara]); //获得参数信息
                            if (colPara != null)
                            {
                                string strDataValue = ReturnColumnParaValue(keyList[iPara], nColNo); //获得参数信息
                                InsertParaValue(iCurveInfo.Instance, colPara, strDataValue); //插入信息
                            }
                        }
                    }
                }
            }
            Hi_TSystem.TransEnd(trans); //事务结束
        }
        //参数项到支撑族实例参数项
        public void InsertInfoToBrace(List<string> keyList, List<string> valueList)
        {
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            string strPath = Hi_TFilePath.ReturnNorratroPath(m_Cmd.Doc.PathName); //返回工程文件所在YJK路径
            Hi_BuildProject project = Hi_BuildProject.BdrProjectInfo(strPath, false); //读取工程整体信息
            project.LoadFloorInfoAll(); //加载所有楼层信息
            int nFlrNum = project.FloorNum(); //获得楼层总数
            for (int iFlr = 0; iFlr < nFlrNum; iFlr++)
            {
                Hi_BuildFloor buildFlr = project.FindBuildFloorByIdx(iFlr); //获得当前楼层信息
                // Brace records live in their own data set, loaded here per floor with a 1-based
                // number.
                m_SpreInfo = Hi_LoadSpre.LoadSpre(iFlr+1, Hi_LoadSpre.EN_SPREINFOTYPE.BRACE); //加载支撑层信息
                double dLevelTop = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelTop); //当前顶部标高
                double dLevelBtn = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelBottom); //当前底部标高
                // With isColumn set to false, only curve-based instances from the structural
                // column category are returned; point-placed columns are left out.
                var curveList = ReturnColumnCurves(dLevelTop, dLevelBtn,false); //读取所有Revit标高中支撑曲线
                foreach (var iCurveInfo in curveList)
                {
                    if (iCurveInfo.Curve == null)
                        continue;

                    // The endpoints keep the curve's plan X and Y but take their heights from the
                    // levels and offsets, not from the curve's own Z values.
                    Mi_XYZ beginPoint = new Mi_XYZ(iCurveInfo.Curve.EndPoint1.X, iCurveInfo.Curve.EndPoint1.Y, iCurveInfo.BaseLevel.Elevation + iCurveInfo.BaseOffset);
                    Mi_XYZ endPoint = new Mi_XYZ(iCurveInfo.Curve.EndPoint2.X, iCurveInfo.Curve.EndPoint2.Y, iCurveInfo.TopLevel.Elevation + iCurveInfo.TopOffset);
                    Mi_Line revitLine = new Mi_Line(beginPoint, endPoint);
                    Mi_Line braceLine = m_Bopera.CvR2Y3D(revitLine.Copy(), true) as Mi_Line; //Revit曲线信息转YJK曲线信息
                    Hi_BraceSeg braceSeg = buildFlr.FindBraceByGeo(braceLine,500); //查找YJK中对应支撑信息
                    if (braceSeg != null)
                    {
                        int nBraceNo = braceSeg.Idx + 1; //支撑模型编号
                        int nParaNum = keyList.Count; //参数个数
                        for (int iPara = 0; iPara < nParaNum; iPara++)
                        {
                            var bracePara = iCurveInfo.Instance.LookupParameter(valueList[iPara]); //获得参数信息
                            if (bracePara!= null)
                            {
                                string strDataValue = RetrunBraceParaValue(keyList[iPara], nBraceNo); //获得参数信息
                                InsertParaValue(iCurveInfo.Instance, bracePara, strDataValue); //插入信息
                            }
                        }
                    }
                }
            }
            Hi_TSystem.TransEnd(trans); //事务结束
        }
        //参数项到墙族实例参数项
        public void InsertInfoToWall(List<string>keyList,List<string>valueList,bool bWallBeam=true)
        {
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            string strPath = Hi_TFilePath.ReturnNorratroPath(m_Cmd.Doc.PathName); //返回工程文件所在YJK路径
            Hi_BuildProject project = Hi_BuildProject.BdrProjectInfo(strPath, false); //读取工程整体信息
            project.LoadFloorInfoAll(); //加载所有楼层信息
            int nFlrNum = project.FloorNum(); //获得楼层总数
            for (int iFlr = 0; iFlr < nFlrNum; iFlr++)
            {
                Hi_BuildFloor buildFlr = project.FindBuildFloorByIdx(iFlr); //获得当前楼层信息
                // Wall data is loaded once per floor and serves both the wall beam and the wall
                // column lookups below.
                m_SpreInfo = Hi_LoadSpre.LoadSpre(iFlr+1, Hi_LoadSpre.EN_SPREINFOTYPE.WALL); //加载墙层信息
                double dLevelTop = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelTop); //当前顶部标高
                double dLevelBtn = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelBottom); //当前底部标高
                var curveList = ReturnWallCurve(dLevelTop, dLevelBtn); //读取所有Revit标高中墙曲线
                foreach (var iCurveInfo in curveList)
                {
                    if (iCurveInfo.Curve == null)
                        continue;
                    // The wall's location curve is copied and converted before matching. Only
                    // walls whose mid-height falls within this floor were collected.
                    Mi_Curve revitCurve = m_Bopera.CvR2Y3D(iCurveInfo.Curve.Copy(), true); //Revit曲线信息转YJK曲线信息
                    Hi_WallSeg wallSeg = buildFlr.FindWallByGeo(revitCurve, 500); //查找YJK中对应墙信息
                    if (wallSeg != null)
                    {
                        // The same wall model number is passed to either lookup, depending on
                        // bWallBeam.
                        int nWallNo = wallSeg.Idx + 1; //墙模型编号
                        int nParaNum = keyList.Count; //参数个数
                        for (int iPara = 0; iPara < nParaNum; iPara++)
                        {
                            var wallPara = iCurveInfo.wall.LookupParameter(valueList[iPara]); //获得参数信息
                            if (wallPara != null)
                            {
                                string strDataValue = "";
                                // bWallBeam picks the value source for every key in this call. To
                                // fill wall beam and wall column items, the method is called once
                                // with each setting.
                                if (bWallBeam)
                                    strDataValue = RetrunWallBeamParaValue(keyList[iPara], nWallNo);
                                else
                                    strDataValue = ReturnWallColumnParaValue(keyList[iPara], nWallNo);
                                InsertParaValue(iCurveInfo.wall, wallPara, strDataValue); //插入信息
                            }
                        }
                    }
                }
            }
            Hi_TSystem.TransEnd(trans); //事务结束
        }
        //参数项到楼板族实例参数项
        public void InsertInfoToSlab(List<string>keyList,List<string>valueList)
        {
            Transaction trans = Hi_TSystem.TransStart(m_Cmd.Doc, "NORRATROTrans"); //事务运行
            string strPath = Hi_TFilePath.ReturnNorratroPath(m_Cmd.Doc.PathName); //返回工程文件所在YJK路径
            Hi_BuildProject project = Hi_BuildProject.BdrProjectInfo(strPath, false); //读取工程整体信息
            project.LoadFloorInfoAll(); //加载所有楼层信息
            int nFlrNum = project.FloorNum(); //获得楼层总数
            // Tower data is loaded once before the floor loop. Each floor's slab data is then
            // loaded into it by ReturnSlabParaValue, and it stays set after this method returns.
            m_SpreTowInfo = Hi_SpreTowerInfo.LoadSpreTowerInfo(); //加载全局信息
            for (int iFlr = 0; iFlr < nFlrNum; iFlr++)
            {
                Hi_BuildFloor buildFlr = project.FindBuildFloorByIdx(iFlr); //获得当前楼层信息
                double dLevelTop = m_Bopera.EccZY2R(buildFlr.FloorInfo().LevelTop); //当前顶部标高
                // Slabs are selected by level elevation near this floor's top, not matched to
                // individual model members.
                var curveList = ReturnFloorCurve(dLevelTop); //读取所有Revit标高中楼板曲线
                int nParaNum = keyList.Count; //参数个数
                for (int iPara = 0; iPara < nParaNum; iPara++)
                {
                    // Each key is computed once per floor and the same text is written to every
                    // slab picked for that floor.
                    var strDataValue = ReturnSlabParaValue(keyList[iPara], iFlr); //获得参数信息
                    foreach (var iCurveInfo in curveList)
                    {
                        var slabPara = iCurveInfo.Instance.LookupParameter(valueList[iPara]); //获得参数信息
                        if (slabPara != null)
                        {
                            InsertParaValue(iCurveInfo.Instance, slabPara, strDataValue); //插入信息
                        }
                    }
                }
            }
            Hi_TSystem.TransEnd(trans); //事务结束
        }
        //返回梁曲线
        public List<Hi_RcFraming> ReturnBeamCurves(double dLevel)
        {
            // Collects every structural framing instance in the document. It keeps those whose
            // reference level lies within 100 of dLevel either way. With dLevel 3000, a level at
            // 3080 is kept and one at 3150 is dropped.
            Hi_RcTravelElement rc = new Hi_RcTravelElement(m_Cmd.commandData);
            List<FamilyInstance> allBeamIns = rc.ReturnFamilyInstance(BuiltInCategory.OST_StructuralFraming);
            List<Hi_RcFraming> allList = new List<Hi_RcFraming>();
            foreach (var iBeamIns in allBeamIns)
            {
                Hi_RcFraming frame = new Hi_RcFraming(m_Cmd.commandData, iBeamIns);
                if (frame == null)
                    continue;
                //进一步筛选
                if (Math.Abs(dLevel - frame.RefLevel.Elevation) > 100)
                    continue;
                allList.Add(frame);
            }
            return allList;
        }
        //返回柱曲线
        public List<Hi_RcColumn> ReturnColumnCurves(double dLevelTop,double dLevelBtn,bool isColumn=true)
        {
            Hi_RcTravelElement rc = new Hi_RcTravelElement(m_Cmd.commandData);
            // Columns and braces both come from the structural column category. isColumn separates
            // point-placed instances from curve-based ones.
            List<FamilyInstance> allIns = rc.ReturnFamilyInstance(BuiltInCategory.OST_StructuralColumns);
            List<Hi_RcColumn> allList = new List<Hi_RcColumn>();
            foreach (var iIns in allIns)
            {
                Hi_RcColumn column = new Hi_RcColumn(m_Cmd.commandData, iIns);
                if (column == null)
                    continue;
                if (isColumn)
                {
                    if (column.Point == null)
                        continue;
                }
                else
                {
                    if (column.Curve == null)
                        continue;
                }
                //进一步筛选
                double dMid = (column.TopLevel.Elevation + column.BaseLevel.Elevation + column.BaseOffset + column.TopOffset) * 0.5;
                if (!(dLevelTop >= dMid && dLevelBtn < dMid ))
                    continue;
                allList.Add(column);
            }
            return allList;
        }
        //返回墙曲线
        public List<Hi_RcWall> ReturnWallCurve(double dLevelTop,double dLevelBtn)
        {
            Hi_RcTravelElement rc = new Hi_RcTravelElement(m_Cmd.commandData);
            // ReturnWall yields every wall the collector finds. The floor range below keeps only
            // those centred within it.
            List<Hi_RcWall> allList = rc.ReturnWall();
            List<Hi_RcWall> outList = new List<Hi_RcWall>();
            foreach(var iWall in allList)
            {
                // Mid-height is base elevation plus base offset plus half the height. The range is
                // shifted up by 1, so a wall from 0 with height 3000 (mid 1500) is kept for a
                // floor 0 to 3000. A wall whose mid-height equals the floor bottom exactly is
                // dropped.
                double dMid = iWall.BaseConstraint.Elevation + iWall.BaseOffset + iWall.Height*0.5; //墙中点
                if (dMid > dLevelBtn + 1 && dMid < dLevelTop + 1)
                    outList.Add(iWall);
            }
            return outList;
        }
        //返回楼板曲线
        public List<Hi_RcFloor> ReturnFloorCurve(double dLevel)
        {
            Hi_RcTravelElement rc = new Hi_RcTravelElement(m_Cmd.commandData);
            List<Hi_RcFloor> allList = rc.ReturnFloor();
            List<Hi_RcFloor> outList = new List<Hi_RcFloor>();
            foreach(var iFloor in allList)
            {
                double dElev = iFloor.Level.Elevation;
                // A slab is kept when its level lies within 50 of dLevel. With dLevel 3000, a slab
                // at 2970 is kept and one at 2900 is dropped.
                if (Math.Abs(dLevel - dElev) > 50)
                    continue;
                outList.Add(iFloor);         
            }
            return outList;
        }


        //转换为是否字符串
        private string ConvertToString(int nVal)
        {
            // Any nonzero value counts as yes, so 1, 2 and -1 all give 是 and only 0 gives 否.
            if (nVal == 0)
                return "否";
            else
                return "是";
        }
        //转换为是否字符串
        private string ConvertToString(bool bVal)
        {
            // Overload for flags that come back as bool: false gives 否, true gives 是.
            if (bVal == false)
                return "否";
            else
                return "是";
        }
        //转换为节点连接情况
        private string ConvertToRestString(int nVal)
        {
            // Codes 0 to 3 name the joint condition. Any other code yields the empty string.
            string strVal = "";
            if (nVal == 0)
                strVal = "固定";
            else if (nVal == 1)
                strVal = "铰接";
            else if (nVal == 2)
                strVal = "滑动";
            else if (nVal == 3)
                strVal = "半铰接";
            return strVal;
        }
        //插入前处理参数信息
        public void InsertParaValue(Element elem,Parameter para,string strValue)
        {
            // Errors from the conversion or the setter are caught and shown in a TaskDialog. The
            // user sees one message per failing value, and the calling loop carries on with the
            // next parameter.
            try
            {
                // The Parameter object supplies only its name and storage type. The write itself
                // goes through Hi_TPara, addressed by name on elem.
                string strName = para.Definition.Name;
                // Storage types other than Integer, String and Double, such as ElementId, match no
                // case, and nothing is written.
                switch(para.StorageType)
                {
                    case StorageType.Integer:
                        // Only numeric text converts here, such as the "1" from 是否调幅梁. Words such
                        // as 是, or the empty string, throw FormatException and end in the dialog.
                        int nTInt = Convert.ToInt32(strValue);
                        Hi_TPara.SetParaValue(elem, strName, nTInt);
                        break;
                    case StorageType.String:
                        // Text is written as given, including the empty string returned for
                        // unknown keys or missing records.
                        Hi_TPara.SetParaValue(elem, strName, strValue);
                        break;
                    case StorageType.Double:
                        // A length parameter is scaled by 1/304.8, the number of feet in a
                        // millimetre, because Revit stores lengths in feet internally. For
                        // example, "1000" is stored as 3.2808; other numbers are kept. An empty
                        // string fails to convert and lands in the catch.
                        double dTVal =Convert.ToDouble(strValue);
                        if (para.Definition.ParameterType == ParameterType.Length) dTVal *= 0.0032808398950131;
                        Hi_TPara.SetParaValue(elem, strName, dTVal);
                        break;
                }
            }
            catch(Exception eError)
            {
                Autodesk.Revit.UI.TaskDialog.Show("tip", eError.Message);
            }
        }
        //绑定前处理参数
        private void BindPreShareParamter(List<string> paraName)
        {
            //定义参数族并绑定参数
            DefinitionGroup defGroupPre = Hi_TPara.CreateShareParameterGroup(m_Cmd.Apc, "前处理计算参数");
            // Each name becomes a ParameterType.Text definition in the 前处理计算参数 group. Parameters
            // bound this way therefore store strings, and InsertParaValue writes them through its
            // String case without conversion.
            for (int i = 0; i < paraName.Count; i++)
            {
                string strName = paraName[i];
                Hi_TPara.CreateShareParamterRow(defGroupPre, strName, ParameterType.Text, true); //构件共享属性参数
            }
        }
        //返回性能类型字符串
        private string ConvertToPerformType(int nVal)
        {
            // Same mapping as the performance-type branches in the member lookups. Wall columns
            // call it with the absolute value, so -3 also gives 耗能; any other code gives the empty
            // string.
            string strVal = "";
            if (nVal == 1)
                strVal = "关键";
            else if (nVal == 2)
                strVal = "普通竖向";
            else if (nVal == 3)
                strVal = "耗能";
            return strVal;
        }
    }
}
