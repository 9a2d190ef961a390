/*
 * Copies per-element design parameters from a separate structural analysis data source into Revit
 * parameters on beams, columns, braces, walls and floors. The ReturnXxxParaName methods list the
 * source keys a caller can choose from. The FamilyInstancePara-style methods list the parameter
 * names that already exist on Revit elements. The Bind methods create a text shared-parameter
 * group and bind it to a category. Each InsertInfoTo method opens a transaction and loads the
 * project floors; for each floor it loads the element data into a field, gathers the Revit
 * elements at that floor's top level, matches each to a model segment by geometry, and writes the
 * value for each key into the paired parameter. The ReturnXxxParaValue methods read those fields,
 * so they depend on an InsertInfoTo method having loaded them first.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace RevitTemplete
{
    /// <summary>
    /// Turns source keys into display strings and writes them into paired Revit parameters. State
    /// lives in two fields that the InsertInfoTo loops fill floor by floor; the value getters then
    /// read them. Keep that order when calling the public methods directly.
    /// </summary>
    public class Hi_OpreInsertPreInfo
    {
        /// <summary>
        /// Element data for one floor and one element kind (beam, column, brace or wall).
        /// InsertInfoToBeam/Column/Brace/Wall replace it at the start of each floor iteration, and
        /// the beam, column, brace, wall-beam and wall-column value getters read from it. It stays
        /// null until the first load, so calling a value getter earlier throws a
        /// NullReferenceException.
        /// </summary>
        RevitData.Hi_LoadSpre m_SpreInfo;
        /// <summary>
        /// Tower-level data used only for floors. InsertInfoToSlab loads it once before its floor
        /// loop, and ReturnSlabParaValue points it at one floor before each read. It is null before
        /// InsertInfoToSlab runs.
        /// </summary>
        RevitData.Hi_SpreTowerInfo m_SpreTowInfo;
        /// <summary>
        /// Command context set once by the constructor. Its Doc is used for transactions,
        /// categories and the project path, its Apc for the shared-parameter file, and its
        /// commandData for collecting elements.
        /// </summary>
        RevitTool.Hi_TCommandData m_Cmd;

        /// <summary>
        /// Keeps only the command context; both data fields remain null until an InsertInfoTo
        /// method loads them.
        /// </summary>
        public Hi_OpreInsertPreInfo(RevitTool.Hi_TCommandData cmd)
        {
            m_Cmd = cmd;
        }

        /// <summary>
        /// Maps a Revit parameter to its definition name. List.ConvertAll uses it to build name
        /// lists of the same length and order as the parameter lists.
        /// </summary>
        static Converter<Parameter, string> converter = delegate (Parameter para)
                                                        {
                                                            return para.Definition.Name;
                                                        };

        /// <summary>
        /// Offers the beam keys a caller may pick. Every name here matches a case in
        /// ReturnBeamParaValue. That switch also accepts further names such as "箍筋等级" that this
        /// list does not offer. A fresh list is built on each call, so a caller may change it
        /// freely.
        /// </summary>
        public List<string> ReturnBeamParaName() 
        {
            List<string> namelist = new List<string>() { "梁混凝土强度等级", "梁刚度系数", "梁构造措施抗震等级", 
                "梁抗震等级", "是否耗能梁", "是否连梁", "是否门钢梁", "是否调幅梁", "是否转换梁", "是否组合梁", "扭矩折减系数", "左端约束情况", 
                "右端约束情况", "梁钢号", "梁型钢骨的钢号", "调幅系数", "连梁配筋方式", "梁是否按实体计算", "平面外长度", "梁是否包络设计", "梁重要性系数",
                "是否人防梁","梁性能设计类型","梁活荷质量折减系数","梁活荷载折减"};
            return namelist;
        }



        /// <summary>
        /// Offers the column keys. Each name matches a case in ReturnColumnParaValue, whose switch
        /// also handles extra names such as "X向计算长度" and "柱箍筋等级".
        /// </summary>
        public List<string> ReturnColumnParaName() 
        {
            List<string> namelist = new List<string>() { "柱X向计算长度系数", "柱Y向计算长度系数", "柱X向无侧移计算长度系数", "柱Y向无侧移计算长度系数", "柱混凝土强度等级", 
                "柱重要性系数", "柱抗震构造措施的抗震等级", "柱抗震等级", "柱活荷载质量折减", "柱活荷载折减", "柱性能设计类型", "柱底端约束", "柱顶端约束", "柱X向剪力系数", "柱Y向剪力系数", 
                "柱钢号", "柱型钢骨的钢号", "轴压比限值增量", "是否包络设计柱", "是否人防柱", "是否按实体单元计算柱", "是否角柱", "是否门钢柱", "是否水平转换柱", "是否贮仓支柱",
                "是否转换柱" };
            return namelist;
        }


        /// <summary>
        /// Offers the brace keys. Each one matches a case in RetrunBraceParaValue, which also
        /// accepts names not offered here, such as "支撑X向计算长度".
        /// </summary>
        public List<string> ReturnBraceParaName() 
        {
            List<string> namelist = new List<string>() { "支撑X向计算长度系数", "支撑Y向计算长度系数", "支撑混凝土强度", 
                "支撑重要性系数", "支撑抗震构造措施的抗震等级", "支撑活荷折减系数", "支撑抗震等级", "支撑性能设计类型", "支撑底端约束", "支撑顶端约束", "支撑钢号", "支撑型钢骨钢号",  "是否为人防支撑",
                "是否包络设计支撑", "是否是角柱撑", "是否水平转换撑", "是否是转换撑"  };
            return namelist;
        }

        /// <summary>
        /// Offers the wall keys used when InsertInfoToWall runs in wall-beam mode. Each name
        /// matches a case in RetrunWallBeamParaValue.
        /// </summary>
        public List<string> ReturnWallBeamParaName() 
        {
            List<string> namelist = new List<string>() { "是否为人防墙", "是否为包络设计墙",  "墙混凝土强度", 
                "墙梁重要性系数",  "连梁折减系数", "墙抗震构造措施的抗震等级", "墙抗震等级", "墙梁按性能设计时的构件类型", "墙梁钢号", "墙梁配筋方式"  };
            return namelist;
        }        

        /// <summary>
        /// Offers the wall keys used when InsertInfoToWall runs in wall-column mode. Each name
        /// matches a case in ReturnWallColumnParaValue.
        /// </summary>
        public List<string> ReturnWallColumnParaName() 
        {
            List<string> namelist = new List<string>() { "是否是双肢墙", "是否是短肢剪力墙", "是否是地下室外墙", 
                "墙混凝土强度", "是否是临空墙", "是否为人防墙", "是否为包络设计墙", "墙柱的重要性系数", "墙抗震构造措施的抗震等级",  
                "墙柱活荷载折减系数", "墙抗震等级", "墙柱按性能设计时的构件类型", "墙柱钢号" };
            return namelist;
        }    

        /// <summary>
        /// Offers the single floor key, the one case ReturnSlabParaValue handles.
        /// </summary>
        public List<string> ReturnSlabParaName() 
        {
            List<string> namelist = new List<string>() { "楼板混凝土强度"};
            return namelist;
        }    

        /// <summary>
        /// Looks up the beam whose model number is nBeamNo in the currently loaded floor data and
        /// turns the field named by strName into a string. Numbers come out with two decimals,
        /// yes/no flags as "是"/"否", and coded values as Chinese labels. A name that matches no
        /// case, or a code outside a mapping, gives an empty string.
        /// </summary>
        public string ReturnBeamParaValue(string strName,int nBeamNo) 
        {
            RevitData.Hi_SpreBeamInfo beaminfo = new RevitData.Hi_SpreBeamInfo();
            // The lookup fills beaminfo by reference. If no beam with that model number exists on
            // this floor, the method returns "" before reading any field.
            bool bReturn = m_SpreInfo.ReturnSpreBeamInfoByMdlNo(nBeamNo,ref beaminfo);
            if (bReturn == false)
            {
                return "";
            }

            string strVal ="";
            // An unmatched strName leaves strVal as "", and InsertParaValue then writes or rejects
            // that empty text depending on the parameter's storage type.
            switch (strName) 
            { 
                case "梁混凝土强度等级":
                    strVal = beaminfo.BeamConcreteGrade();
                    break;
                case "梁刚度系数":
                    // Rounding and then formatting gives exactly two decimals; for example 1.236
                    // becomes 1.24 and prints "1.24", and 2 prints "2.00".
                    double dVal = Math.Round(beaminfo.BeamGangDuCoef(), 2);
                    strVal = dVal.ToString("0.00");
                    break;
                case "梁构造措施抗震等级":
                    strVal = beaminfo.BeamGZKZDJ();
                    break;
                case "梁抗震等级":
                    strVal = beaminfo.BeamKZDJ();
                    break;
                // This case and the others whose names are missing from ReturnBeamParaName can
                // only be reached by a caller that passes such keys itself.
                case "箍筋等级":
                    strVal = beaminfo.BeamHoopStl();
                    break;
                case "是否混凝土梁":
                    strVal = ConvertToString(beaminfo.BeamIsConcrete());
                    break;
                case "是否耗能梁":
                    strVal = ConvertToString(beaminfo.BeamIsHaoNeng());
                    break;
                case "是否连梁":
                    strVal = ConvertToString(beaminfo.BeamIsLianLiang());
                    break;
                case "是否门钢梁":
                    strVal = ConvertToString(beaminfo.BeamIsMenGang());
                    break;
                case "是否劲性混凝土":
                    strVal = ConvertToString(beaminfo.BeamIsRainCon());
                    break;
                case "是否钢结构":
                    strVal = ConvertToString(beaminfo.BeamIsSteel());
                    break;
                case "是否调幅梁":
                    // This flag is written as "0" or "1" rather than "否"/"是". A nonzero result of
                    // any value, for example 2, gives "1".
                    if (beaminfo.BeamIsTiaofu() == 0)
                    {
                        strVal = "0";
                    }
                    else
                    {
                        strVal = "1";
                    }
                    break;
                case "是否转换梁":
                    strVal = ConvertToString(beaminfo.BeamIsZhuanHuan());
                    break;
                case "是否组合梁":
                    strVal = ConvertToString(beaminfo.BeamIsZuHe());
                    break;
                case "梁主筋等级":
                    strVal = beaminfo.BeamMainStl();
                    break;
                case "扭矩折减系数":
                    double dNiuZhuan = Math.Round(beaminfo.BeamNiuZhuanCoef(), 2);
                    strVal = dNiuZhuan.ToString("0.00");
                    break;
                case "左端约束情况":
                    // BeamRest fills both end codes in one call; this case keeps only the start
                    // code and the next case keeps only the end code. ConvertToRestString maps
                    // codes 0 to 3 to labels, and any other code gives "".
                    int nStart1=0;
                    int nEnd1=0;
                    beaminfo.BeamRest(ref nStart1, ref nEnd1);
                    strVal = ConvertToRestString(nStart1);
                    break;
                case "右端约束情况":
                    int nStart2=0;
                    int nEnd2=0;
                    beaminfo.BeamRest(ref nStart2,ref nEnd2);
                    strVal= ConvertToRestString(nEnd2);
                    break;
                case "梁钢号":
                    strVal = beaminfo.BeamSteelGrade();
                    break;
                case "梁型钢骨的钢号":
                    strVal = beaminfo.BeamSteelRibGrade();
                    break;
                case "保护层参数":
                    strVal = beaminfo.BeamStlCover().ToString();
                    break;
                case "调幅系数":
                    double dTiaoFu = Math.Round(beaminfo.BeamTiaoFuCoef(),2);
                    strVal = dTiaoFu.ToString("0.00");
                    break;
                case "连梁配筋方式":
                    // Codes 1 to 3 map to reinforcement layouts; any other code, 0 included,
                    // leaves strVal as "".
                    int nVal = beaminfo.BeamWallStlType();
                    if (nVal == 1)
                    {
                        strVal = "交叉配筋";
                    }
                    else if (nVal == 2)
                    {
                        strVal = "对角暗撑";
                    }
                    else if (nVal == 3)
                    {
                        strVal = "对角斜筋";
                    }
                    break;
                case "梁是否按实体计算":
                    strVal = ConvertToString(beaminfo.IsBeamSolid());
                    break;
                case "平面外长度":
                    double dMianwai=Math.Round(beaminfo.BeamMianwai(),2);
                    strVal = dMianwai.ToString("0.00");
                    break;
                case "左端刚域":
                    // BeamRigid fills both ends. The float is printed with two decimals, so 0.5f
                    // becomes "0.50".
                    float fRigidStart1 = 0, fRigidEnd1 = 0;
                    beaminfo.BeamRigid(ref fRigidStart1, ref fRigidEnd1);
                    strVal = fRigidStart1.ToString("0.00");
                    break;
                case "右端刚域":
                    float fRigidStart2 = 0, fRigidEnd2 = 0;
                    beaminfo.BeamRigid(ref fRigidStart2, ref fRigidEnd2);
                    strVal = fRigidEnd2.ToString("0.00");
                    break;
                case "底框梁左端轴力":
                    // BeamDKF fills both end values at once; only the start value is used here,
                    // and only the end value in the next case.
                    float fAxialStart1 = 0, fAxialEnd1 = 0;
                    beaminfo.BeamDKF(ref fAxialStart1, ref fAxialEnd1);
                    strVal = fAxialStart1.ToString("0.00");
                    break;
                case "底框梁右端轴力":
                    float fAxialStart2 = 0, fAxialEnd2 = 0;
                    beaminfo.BeamDKF(ref fAxialStart2, ref fAxialEnd2);
                    strVal = fAxialEnd2.ToString("0.00");
                    break;
                case "梁活荷载折减":
                    double dHhzj = Math.Round(beaminfo.BeamHHZJXS(), 2);
                    // Unlike the cases around it, this value is rounded but not given a fixed
                    // format. So 0.5 prints "0.5" and 1.0 prints "1". A text parameter keeps that
                    // shorter form.
                    strVal = dHhzj.ToString();
                    break;
                case "梁活荷质量折减系数":
                    // Not passed through Math.Round; the "0.00" format rounds it for display only,
                    // so 0.856 prints "0.86".
                    double dHhge = beaminfo.BeamHHGEXS();
                    strVal = dHhge.ToString("0.00");
                    break;
                case "梁是否包络设计":
                    strVal = ConvertToString(beaminfo.IsBeamEnvelope());
                    break;
                case "梁重要性系数":

                    // Rounded to two places without a fixed format, so 1.1 prints "1.1" and 1.0
                    // prints "1".
                    strVal = Math.Round(beaminfo.BeamEta(),2).ToString();
                    break;
                case "是否人防梁":
                    strVal = ConvertToString(beaminfo.IsBeamAd());
                    break;
                case "梁性能设计类型":
                    // BeamPerformType may be called up to three times. Codes 1, 2 and 3 give the
                    // three labels; any other code leaves "".
                    if (beaminfo.BeamPerformType() == 1)
                    {
                        strVal = "关键";
                    }
                    else if (beaminfo.BeamPerformType() == 2)
                    {
                        strVal = "普通竖向";
                    }
                    else if (beaminfo.BeamPerformType() == 3)
                    {
                        strVal = "耗能";
                    }
                    break;
            }
            return strVal;
        }

        /// <summary>
        /// Looks up the column with model number nColNo in the loaded floor data and turns one
        /// field into a string, in the same way as the beam getter. Unknown names and unmapped
        /// codes give "".
        /// </summary>
        public string ReturnColumnParaValue(string strName,int nColNo)
        {
            RevitData.Hi_SpreColumnInfo columninfo = new RevitData.Hi_SpreColumnInfo();
            // A column missing from this floor's data gives "" before any field is read.
            bool bReturn = m_SpreInfo.ReturnSpreColumnInfoByMdlNo(nColNo,ref columninfo);
            if (bReturn == false)
            {
                return "";
            }

            string strVal = "";

            // ColumnCL fills six lengths and coefficients in one call before the switch, whatever
            // strName is. The first four feed the coefficient cases and the last two the length
            // cases.
            float x1=0, x2=0, x3=0, x4=0, x5=0, x6=0;
            columninfo.ColumnCL(ref x1, ref x2, ref x3, ref x4,ref x5,ref x6);

            switch (strName) 
            {
                case "是否边框柱":
                    strVal = ConvertToString(columninfo.ColumnBK());
                    break;
                case "柱X向计算长度系数":
                    strVal = x1.ToString("0.00");
                    break;
                case "柱Y向计算长度系数":
                    strVal=x2.ToString("0.00");
                    break;
                case "柱X向无侧移计算长度系数":
                    strVal=x3.ToString("0.00");
                    break;
                case "柱Y向无侧移计算长度系数":
                    strVal=x4.ToString("0.00");
                    break;
                case "X向计算长度":
                    strVal = x5.ToString("0.00");
                     break;
                case "Y向计算长度":
                    strVal = x6.ToString("0.00");
                    break;
                case "柱混凝土强度等级":
                    strVal = columninfo.ColumnConcreteGrade();
                    break;
                case "柱重要性系数":
                    // Not rounded beforehand; "0.00" rounds only for display, so 1.105 prints
                    // about "1.10" or "1.11" depending on binary representation.
                    double dEta = columninfo.ColumnEta();
                    strVal= dEta.ToString("0.00");
                    break;
                case "柱抗震构造措施的抗震等级":
                    strVal = columninfo.ColumnGZKZDJ();
                    break;
                case "柱活荷载质量折减":

                    double dGe = Math.Round(columninfo.ColumnHHGEXS(),2);
                    strVal = dGe.ToString("0.00");
                    break;
                case "柱活荷载折减":
                    double dh = Math.Round(columninfo.ColumnHHZJXS(), 2);
                    strVal = dh.ToString("0.00");
                    break;
                case "柱箍筋等级":
                    strVal = columninfo.ColumnHoopStl();
                    break;
                case "是否为混凝土":
                    strVal = ConvertToString(columninfo.ColumnIsConcrete());
                    break;
                case "是否为劲性混凝土":
                    strVal = ConvertToString(columninfo.ColumnIsRainCon());
                    break;
                case "是否为钢柱":
                    strVal = ConvertToString(columninfo.ColumnIsSteel());
                    break;
                case "柱抗震等级":
                    strVal = columninfo.ColumnKZDJ();
                    break;
                case "主筋等级":
                    strVal = columninfo.ColumnMainStl();
                    break;
                case "柱性能设计类型":
                    // Codes 1 to 3 map to the performance labels and anything else leaves "", the
                    // same mapping ConvertToPerformType applies.
                    if (columninfo.ColumnPerformType() == 1)
                    {
                        strVal = "关键";
                    }
                    else if (columninfo.ColumnPerformType()== 2)
                    {
                        strVal = "普通竖向";
                    }
                    else if (columninfo.ColumnPerformType() == 3)
                    {
                        strVal = "耗能";
                    }
                    break;
                case "柱底端约束":
                    int nBottom1 = 0, nTop1 = 0;
                    // ColumnRest takes the top code first and the bottom code second. The variable
                    // order here matches, so the bottom case reads nBottom1 and the top case reads
                    // nTop2.
                    columninfo.ColumnRest(ref nTop1, ref nBottom1);
                    strVal =ConvertToRestString(nBottom1);
                    break;
                case "柱顶端约束":
                    int nBottom2 = 0, nTop2 = 0;
                    columninfo.ColumnRest(ref nTop2, ref nBottom2);
                    strVal = ConvertToRestString(nTop2);
                    break;
                case "柱底端刚域":
                    float fRigidBottom1 = 0, fRigidTop1 = 0;
                    // ColumnRigid takes bottom first, then top, which is the reverse of
                    // ColumnRest's argument order.
                    columninfo.ColumnRigid(ref fRigidBottom1, ref fRigidTop1);
                    strVal = fRigidBottom1.ToString("0.00");
                    break;
                case "柱顶端刚域":
                    float fRigidBottom2 = 0, fRigidTop2 = 0;
                    columninfo.ColumnRigid(ref fRigidBottom2, ref fRigidTop2);
                    strVal = fRigidTop2.ToString("0.00");
                    break;
                case "柱X向剪力系数":
                    // ColumnShear fills X and Y together; each case keeps only its own direction.
                    float fShearX1 = 0, fShearY1 = 0;
                    columninfo.ColumnShear(ref fShearX1, ref fShearY1);
                    strVal=fShearX1.ToString("0.00");
                    break;
                case "柱Y向剪力系数":
                    float fShearX2 = 0, fShearY2 = 0;
                    columninfo.ColumnShear(ref fShearX2, ref fShearY2);
                    strVal = fShearY2.ToString("0.00");
                    break;
                case "柱钢号":
                    strVal = columninfo.ColumnSteelGrade();
                    break;
                case "柱型钢骨的钢号":
                    strVal = columninfo.ColumnSteelRibGrade();
                    break;
                case "保护层厚度":
                    // Cover is printed with the default ToString, with no fixed decimals.
                    strVal = columninfo.ColumnStlCover().ToString();
                    break;
                case "轴压比限值增量":
                    // Formatted straight from the return value with two decimals, with no separate
                    // Math.Round.
                    strVal = columninfo.ColumnZYBZJ().ToString("0.00");
                    break;
                case "是否包络设计柱":
                    strVal = ConvertToString(columninfo.IsColmEnvelope());
                    break;
                case "是否人防柱":
                    strVal = ConvertToString(columninfo.IsColumnAd());
                    break;
                case "是否按实体单元计算柱":
                    strVal=ConvertToString(columninfo.IsColumnSolid());
                    break;
                case "是否角柱":
                    strVal =ConvertToString(columninfo.IsJIAOZHU());
                    break;
                case "是否门钢柱":
                    strVal = ConvertToString(columninfo.IsMENGANGZHU());
                    break;
                case "是否水平转换柱":
                    strVal = ConvertToString(columninfo.IsSPZH());
                    break;
                case "是否贮仓支柱":
                    strVal = ConvertToString(columninfo.IsZCZZ());
                    break;
                case "是否转换柱":
                    strVal = ConvertToString(columninfo.IsZHUANHUANZHU());
                    break;
            }
            return strVal;
        }

        /// <summary>
        /// Looks up the brace with model number nBraceNo in the loaded floor data and turns one
        /// field into a string. Unknown names and unmapped codes give "".
        /// </summary>
        public string RetrunBraceParaValue(string strName, int nBraceNo) 
        {
            RevitData.Hi_SpreBraceInfo braceinfo=new RevitData.Hi_SpreBraceInfo();
            bool bReturn = m_SpreInfo.ReturnSpreBraceInfoByMdlNo(nBraceNo, ref braceinfo);
            if (bReturn == false)
            {
                return "";
            }

            float fCdy = 0, fCdx = 0, fCay = 0, fCax = 0;
            // BraceCL fills the X and Y coefficients and then the X and Y lengths, in the argument
            // order shown. The variables are declared in a different order, so match cases by name
            // rather than by position.
            braceinfo.BraceCL(ref fCax, ref fCay, ref fCdx, ref fCdy);

            string strVal = "";

            switch (strName) 
            {
                case "支撑X向计算长度系数":
                    strVal = fCax.ToString("0.00");
                    break;
                case "支撑Y向计算长度系数":
                    strVal = fCay.ToString("0.00");    
                    break;
                case "支撑X向计算长度":
                    strVal=fCdx.ToString("0.00");
                    break;
                case "支撑Y向计算长度":
                    strVal=fCdy.ToString("0.00");
                    break;
                case "支撑混凝土强度":
                    strVal = braceinfo.BraceConcreteGrade();
                    break;
                case "支撑重要性系数":

                    // The importance factor is printed with two decimals; for example 1.1 becomes
                    // "1.10".
                    double dVal = braceinfo.BraceEta();
                    strVal = dVal.ToString("0.00");
                    break;
                case "支撑抗震构造措施的抗震等级":
                    strVal = braceinfo.BraceGZKZDJ();
                    break;
                case "支撑活荷重力荷载代表值组合系数":

                    double dHh = braceinfo.BraceHHGEXS();
                    strVal = dHh.ToString("0.00");
                    break;
                case "支撑活荷折减系数":
                    strVal = braceinfo.BraceHHZJXS().ToString("0.00");
                    break;
                case "箍筋等级":

                    strVal = braceinfo.BraceHoopStl();
                    break;
                case "是否为混凝土":
                    strVal = ConvertToString(braceinfo.BraceIsConcrete());
                    break;
                case "是否是劲性混凝土":
                    strVal = ConvertToString(braceinfo.BraceIsRainCon());
                    break;
                case "是否为钢结构":
                    strVal = ConvertToString(braceinfo.BraceIsSteel());
                    break;
                case "支撑抗震等级":
                    strVal = braceinfo.BraceKZDJ();
                    break;
                case "主筋等级":
                    strVal = braceinfo.BraceMainStl();
                    break;
                case "支撑性能设计类型":
                    if (braceinfo.BracePerformType() == 1)
                    {
                        strVal = "关键";
                    }
                    else if (braceinfo.BracePerformType() == 2)
                    {
                        strVal = "普通竖向";
                    }
                    else if (braceinfo.BracePerformType() == 3)
                    {
                        strVal = "耗能";
                    }
                    break;
                case "支撑底端约束":
                    int nBottom1 = 0, nTop1 = 0;
                    // BraceRest, like ColumnRest, takes the top code first and the bottom code
                    // second.
                    braceinfo.BraceRest(ref nTop1, ref nBottom1);
                    strVal = ConvertToRestString(nBottom1);
                    break;
                case "支撑顶端约束":
                    int nBottom2 = 0, nTop2 = 0;
                    braceinfo.BraceRest(ref nTop2, ref nBottom2);
                    strVal = ConvertToRestString(nTop2);
                    break;
                case "支撑钢号":
                    strVal = braceinfo.BraceSteelGrade();
                    break;
                case "支撑型钢骨钢号":
                    strVal = braceinfo.BraceSteelRibGrade();
                    break;
                case "保护层厚度":
                    strVal = braceinfo.BraceStlCover().ToString();
                    break;
                case "是否为人防支撑":
                    strVal = ConvertToString(braceinfo.IsBraceAd());
                    break;
                case "是否包络设计支撑":
                    strVal = ConvertToString(braceinfo.IsBraceEnvelope());
                    break;
                case "是否按实体单元计算支撑":
                    strVal = ConvertToString(braceinfo.IsBraceSolid());
                    break;
                case "是否是桁架支撑":
                    // IsBraceTruss already returns text, so it is assigned without passing through
                    // ConvertToString.
                    strVal = braceinfo.IsBraceTruss();
                    break;
                case "是否是角柱撑":
                    strVal = ConvertToString(braceinfo.IsJIAOZHUC());
                    break;
                case "是否框支撑":
                    strVal = ConvertToString(braceinfo.IsKUANGZHIC());
                    break;
                case "是否是普通斜杆":
                    strVal = ConvertToString(braceinfo.IsPUTONGXC());
                    break;
                case "是否是人字撑":
                    strVal = ConvertToString(braceinfo.IsRENZIC());
                    break;
                case "是否是十字撑":
                    strVal = ConvertToString(braceinfo.IsSHIZC());
                    break;
                case "是否是转换撑":
                    strVal = ConvertToString(braceinfo.IsZHUANHUANC());
                    break;
                case "是否水平转换撑":
                    // Reads the same accessor as the "是否是转换撑" case just above.
                    strVal = ConvertToString(braceinfo.IsZHUANHUANC());
                    break;
            }

            return strVal;
        }

        /// <summary>
        /// Looks up the wall beam with model number nWallBeamNo in the loaded wall data and turns
        /// one field into a string. Unknown names and unmapped codes give "".
        /// </summary>
        public string RetrunWallBeamParaValue(string strName, int nWallBeamNo) 
        {
            RevitData.Hi_SpreWallBeamInfo wallbeaminfo=new RevitData.Hi_SpreWallBeamInfo();
            // Reads the same m_SpreInfo that InsertInfoToWall loaded with the wall data type. A
            // wall segment missing from it gives "".
            bool bReturn = m_SpreInfo.ReturnSpreWBInfoByMdlNo(nWallBeamNo, ref wallbeaminfo);
            if (bReturn == false)
            {
                return "";
            }

            string strVal = "";

            if (bReturn) 
            {
                // Only reached after a successful lookup, since a failed lookup has already
                // returned.
                switch (strName)
                {
                    case "是否为人防墙":
                        strVal = ConvertToString(wallbeaminfo.IsWBAd());
                        break;
                    case "是否为包络设计墙":
                        strVal = ConvertToString(wallbeaminfo.IsWBEnvelope());
                        break;
                    case "是否按实体单元计算墙":
                        strVal = ConvertToString(wallbeaminfo.IsWBSolid());
                        break;
                    case "墙混凝土强度":
                        strVal = wallbeaminfo.WallBeamConcreteGrade();
                        break;
                    case "墙梁重要性系数":
                        double dEta = wallbeaminfo.WallBeamEta();
                        strVal=dEta.ToString("0.00");
                        break;
                    case "连梁折减系数":
                        double dGdzj = wallbeaminfo.WallBeamGDZJ();
                        strVal=dGdzj.ToString("0.00");
                        break;
                    case "墙抗震构造措施的抗震等级":
                        strVal = wallbeaminfo.WallBeamGZKZDJ();
                        break;
                    case "墙梁活荷重力荷载代表值组合系数":
                        double dHhge = wallbeaminfo.WallBeamHHGEXS();
                        strVal=dHhge.ToString("0.00");
                        break;
                    case "墙梁活荷载折减系数":
                        strVal = wallbeaminfo.WallBeamHHZJXS().ToString("0.00");
                        break;
                    case "墙梁箍筋等级":
                        strVal = wallbeaminfo.WallBeamHoopStl();
                        break;
                    case "墙梁是否为混凝土":
                        strVal =ConvertToString(wallbeaminfo.WallBeamIsConcrete());
                        break;
                    case "墙梁是否为钢板剪力墙":
                        strVal =ConvertToString(wallbeaminfo.WallBeamIsSteel());
                        break;
                    case "墙抗震等级":
                        strVal = wallbeaminfo.WallBeamKZDJ();
                        break;
                    case "墙梁主筋等级":
                        strVal = wallbeaminfo.WallBeamMainStl();
                        break;
                    case "墙梁按性能设计时的构件类型":
                        // Codes 1 to 3 map to labels; every other code sets "" explicitly.
                        if (wallbeaminfo.WallBeamPerformType() == 1)
                        {
                            strVal = "关键";
                        }
                        else if (wallbeaminfo.WallBeamPerformType() == 2)
                        {
                            strVal = "普通竖向";
                        }
                        else if (wallbeaminfo.WallBeamPerformType() == 3)
                        {
                            strVal = "耗能";
                        }
                        else 
                        {
                            strVal = "";
                        }
                        break;
                    case "墙梁钢号":
                        strVal = wallbeaminfo.WallBeamSteelGrade();
                        break;
                    case "墙梁保护层厚度":
                        strVal=wallbeaminfo.WallBeamStlCover().ToString();
                        break;
                    case "钢板剪力墙钢板厚度":
                        strVal = wallbeaminfo.WallBeamStlThick().ToString();
                        break;
                    case "墙梁配筋方式":
                        // Same code-to-label mapping as the beam getter's "连梁配筋方式" case. Codes
                        // other than 1 to 3 give "".
                        int nVal = wallbeaminfo.WallBeamStlType();
                        if (nVal == 1)
                        {
                            strVal = "交叉配筋";
                        }
                        else if (nVal == 2)
                        {
                            strVal = "对角暗撑";
                        }
                        else if (nVal == 3)
                        {
                            strVal = "对角斜筋";
                        }
                        else 
                        {
                            strVal = "";
                        }
                        break;
                }
            }

            return strVal;
        }

        /// <summary>
        /// Reads up to two wall-column records for one model number and turns one field into a
        /// string. A few keys join the second record's value after a semicolon. Other keys use only
        /// the primary record.
        /// </summary>
        public string ReturnWallColumnParaValue(string strName,int nWallColumnNo)
        {
            List<RevitData.Hi_SpreWallColumnInfo> wallcolumninfoArr=new List<RevitData.Hi_SpreWallColumnInfo>();
            // The lookup fills a list whose entries may be null. The code below inspects indices
            // 0, 1 and 2 of that list.
            bool bReturn = m_SpreInfo.ReturnSpreWCInfoByMdlNo(nWallColumnNo, ref wallcolumninfoArr);
            if (bReturn == false)
            {
                return "";
            }

            int nCount = 0;
            // Counts the non-null entries; that count chooses between no record, a single record,
            // or a primary record plus a second one.
            foreach (RevitData.Hi_SpreWallColumnInfo info in wallcolumninfoArr) 
            {
                if (info != null) 
                {
                    nCount++;
                }
            }

            RevitData.Hi_SpreWallColumnInfo wallcolumninfo = null;
            RevitData.Hi_SpreWallColumnInfo wallcolumninfo2 =null;
            // No non-null entry means there is nothing to report, so the result is "".
            if (nCount == 0)
            {
                return "";
            }
            else if (nCount == 1) 
            {
                // With exactly one non-null entry, the first non-null among indices 0, 1 and 2
                // becomes the primary record, and there is no second record.
                if (wallcolumninfoArr[0] != null)
                {
                    wallcolumninfo = wallcolumninfoArr[0];
                }
                else if (wallcolumninfoArr[1] != null) 
                {
                    wallcolumninfo = wallcolumninfoArr[1];
                }
                else if (wallcolumninfoArr[2] != null) 
                {
                    wallcolumninfo  = wallcolumninfoArr[2];
                }
            }
            else
            {
                // With two or more non-null entries, the primary record is index 0 if set,
                // otherwise index 1. The second record is always index 2, which may itself be
                // null.
                if(wallcolumninfoArr[0]!=null)
                {
                    wallcolumninfo=wallcolumninfoArr[0];
                }
                else if (wallcolumninfoArr[1] != null) 
                {
                    wallcolumninfo = wallcolumninfoArr[1];
                }
                wallcolumninfo2 =wallcolumninfoArr[2];
            }

            // Returns "" when neither record was chosen.
            if (wallcolumninfo == null && wallcolumninfo2 == null) 
            {
                return "";
            }

            string strVal = "";
            switch (strName) 
            {
                case "是否是双肢墙":
                    // When a second record exists, its flag is appended after a semicolon. For
                    // example, primary true and second false give "是;否".
                    strVal = ConvertToString(wallcolumninfo.IsEDUAL());
                    if (wallcolumninfo2 != null) 
                    {
                        strVal = strVal + ";" + ConvertToString(wallcolumninfo2.IsEDUAL());
                    }
                    break;
                case "是否为转换梁拖墙":
                    strVal = ConvertToString(wallcolumninfo.IsEKZ());
                    break;
                case "是否是短肢剪力墙":
                    strVal = ConvertToString(wallcolumninfo.IsESHORT());
                    if (wallcolumninfo2 != null)
                    {
                        strVal = strVal + ";" + ConvertToString(wallcolumninfo2.IsESHORT());
                    }
                    break;
                case "是否是地下室外墙":
                    strVal =ConvertToString(wallcolumninfo.IsEWBASEOUT());
                    break;
                case "墙混凝土强度":
                    strVal = wallcolumninfo.WallColumnConcreteGrade();
                    break;
                case "是否是临空墙":
                    strVal = ConvertToString(wallcolumninfo.IsEWLINKONG());
                    break;
                case "是否是砌体墙":
                    strVal = ConvertToString(wallcolumninfo.IsEWQITI());
                    break;
                case "是否为人防墙":
                    strVal = ConvertToString(wallcolumninfo.IsWCAd());
                    break;
                case "是否为包络设计墙":
                    strVal = ConvertToString(wallcolumninfo.IsWCEnvelope());
                    break;
                case "临空墙荷载":
                    // The load is reported only for walls whose flag converts to "是". Otherwise
                    // the case breaks with strVal still "".
                    if (ConvertToString(wallcolumninfo.IsEWLINKONG()) == "否")
                    {
                        break;
                    }
                    double dLinKongLoad = wallcolumninfo.LinKongLoad();
                    strVal = dLinKongLoad.ToString("0.00");
                    break;
                case "墙柱水平分布筋等级":
                    strVal = wallcolumninfo.WallColumnDsStl();
                    break;
                case "墙柱的重要性系数":
                    // The absolute value is printed, so -1.1 becomes "1.10". With a second record
                    // reading 1.0, the result is "1.10;1.00".
                    double dEta = Math.Abs(wallcolumninfo.WallColumnEta());
                    strVal = dEta.ToString("0.00");
                    if (wallcolumninfo2 != null)
                    {
                        strVal = strVal + ";" + Math.Abs(wallcolumninfo2.WallColumnEta()).ToString("0.00");
                    }
                    break;
                case "墙抗震构造措施的抗震等级":
                    strVal = wallcolumninfo.WallColumnGZKZDJ();
                    break;
                case "墙柱活荷载重力荷载代表值组合值系数":
                    double dHhge = wallcolumninfo.WallColumnHHGEXS();
                    strVal = dHhge.ToString("0.00");
                    break;
                case "墙柱活荷载折减系数":
                    // Rounded but not given a fixed format, so 0.5 prints "0.5".
                    double dHhzj = Math.Round(wallcolumninfo.WallColumnHHZJXS(), 2);
                    strVal = dHhzj.ToString();
                    break;
                case "墙柱是否为混凝土":
                    strVal = ConvertToString(wallcolumninfo.WallColumnIsConcrete());
                    break;
                case "墙柱是否为钢板剪力墙":
                    strVal = ConvertToString(wallcolumninfo.WallColumnIsSteel());
                    break;
                case "墙抗震等级":
                    strVal = wallcolumninfo.WallColumnKZDJ();
                    break;
                case "墙柱主筋等级":
                    strVal = wallcolumninfo.WallColumnMainStl();
                    break;
                case "墙柱按性能设计时的构件类型":
                    // The code is made positive before mapping, so -3 and 3 both give "耗能". A
                    // second record adds its label after a semicolon, as in "关键;耗能".
                    strVal = ConvertToPerformType(Math.Abs(wallcolumninfo.WallColumnPerformType()));
                    if (wallcolumninfo2 != null)
                    {
                        strVal = strVal + ";" + ConvertToPerformType(Math.Abs(wallcolumninfo2.WallColumnPerformType()));
                    }
                    break;
                case "墙身竖向分布筋配筋率":
                    strVal = wallcolumninfo.WallColumnRou().ToString("0.00");
                    break;
                case "墙柱钢号":
                    strVal = wallcolumninfo.WallColumnSteelGrade();
                    break;
                case "墙柱保护层厚度":
                    strVal = wallcolumninfo.WallColumnStlCover().ToString();
                    break;
                case "钢板剪力墙钢板厚度":
                    strVal = wallcolumninfo.WallColumnStlThick().ToString();
                    break;
                case "墙柱竖向分布筋等级":
                    strVal = wallcolumninfo.WallColumnVDsStl();
                    break;
                case "边缘构件箍筋":
                    strVal = wallcolumninfo.WallEdgeHoopStl();
                    break;
            }
            return strVal;
        }

        /// <summary>
        /// Points m_SpreTowInfo at the zero-based floor index nFlrIdx, then reads the floor value.
        /// "楼板混凝土强度" is the only key handled; any other name gives "". InsertInfoToSlab must have
        /// loaded m_SpreTowInfo first.
        /// </summary>
        public string ReturnSlabParaValue(string strName,int nFlrIdx) 
        {
            m_SpreTowInfo.LoadFloorInfo(nFlrIdx);

            string strVal = "";
            switch (strName)
            {
                   case "楼板混凝土强度":
                    strVal =m_SpreTowInfo.SlabConcreteGrade().ToString();
                    break;
            }
            return strVal;
        }

        /// <summary>
        /// Returns the names of the parameters collected for structural framing, in the same order
        /// as Hi_TPara returns them.
        /// </summary>
        public List<string> ReturnBeamFamilyInstancePara() 
        {
            List<Parameter> lstPara = RevitTool.Hi_TPara.ReturnFamilyInstancPara(m_Cmd.commandData, BuiltInCategory.OST_StructuralFraming);
            return lstPara.ConvertAll<string>(converter);
        }

        /// <summary>
        /// Returns the parameter names collected for structural columns; braces are column
        /// instances too, so this list also serves them.
        /// </summary>
        public List<string> ReturnColumnFamilyInstancePara() 
        {
            List<Parameter> lstPara = RevitTool.Hi_TPara.ReturnFamilyInstancPara(m_Cmd.commandData, BuiltInCategory.OST_StructuralColumns);
            return lstPara.ConvertAll<string>(converter);
        }

        /// <summary>
        /// Returns the parameter names collected for walls. They serve both wall-beam and
        /// wall-column writes.
        /// </summary>
        public List<string> ReturnWallInstancePara() 
        {
            List<Parameter> lstPara = RevitTool.Hi_TPara.ReturnWallPara(m_Cmd.commandData);
            return lstPara.ConvertAll<string>(converter);
        }

        /// <summary>
        /// Returns the parameter names collected for floors.
        /// </summary>
        public List<string> ReturnSlabInstance() 
        {
            List<Parameter> lstPara = RevitTool.Hi_TPara.ReturnSlabPara(m_Cmd.commandData);
            return lstPara.ConvertAll<string>(converter);
        }

        /// <summary>
        /// Runs inside one transaction. It first creates a text definition for each name in the
        /// shared group "前处理计算参数", then binds that group's names to structural framing under the
        /// model-properties parameter group. The same sequence, with a different category, appears
        /// in the three methods below.
        /// </summary>
        public void BindBeamPreShareParamter(List<string>  paraList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindPreShareParamter(paraList);
            Category category = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralFraming);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, category, "前处理计算参数", paraList, BuiltInParameterGroup.PG_ADSK_MODEL_PROPERTIES);
            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Same sequence as the beam binding, applied to structural columns; braces are column
        /// instances, so they receive these parameters as well.
        /// </summary>
        public void BindColumnPreShareParamter(List<string>  paraList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindPreShareParamter(paraList);
            Category category = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_StructuralColumns);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, category, "前处理计算参数", paraList, BuiltInParameterGroup.PG_ADSK_MODEL_PROPERTIES);
            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Same sequence applied to walls; wall-beam and wall-column keys share these bindings.
        /// </summary>
        public void BindWallPreShareParamter( List<string> paraList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindPreShareParamter(paraList);
            Category category = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Walls);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, category, "前处理计算参数", paraList, BuiltInParameterGroup.PG_ADSK_MODEL_PROPERTIES);
            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Same sequence applied to floors.
        /// </summary>
        public void BindSlabPreShareParamter(List<string>  paraList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");
            BindPreShareParamter(paraList);
            Category category = m_Cmd.Doc.Settings.Categories.get_Item(BuiltInCategory.OST_Floors);
            RevitTool.Hi_TPara.BindSharedParameter(m_Cmd.Doc, m_Cmd.Apc, category, "前处理计算参数", paraList, BuiltInParameterGroup.PG_ADSK_MODEL_PROPERTIES);
            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Writes beam values into beam parameters. keyList[j] is a source key and valueList[j] is
        /// the Revit parameter that receives it, so valueList needs at least as many entries as
        /// keyList. All writes happen in one transaction. Beams that match no segment, and
        /// parameters an element lacks, are skipped.
        /// </summary>
        public void InsertInfoToBeam(List<string> keyList, List<string> valueList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");

            // The project data is opened from a path derived from the document's path name, and
            // every floor is loaded before the loop uses FloorNum and FindBuildFloorByIdx.
            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_BuildProject prInfo = RevitData.Hi_BuildProject.BdrProjectInfo(strYjkFilePath, false);
            prInfo.LoadFloorInfoAll();
            int nFlrNum = prInfo.FloorNum();
            
            for (int FlrIdx = 0; FlrIdx < nFlrNum; FlrIdx++) 
            {
                RevitData.Hi_BuildFloor FlrBuild = prInfo.FindBuildFloorByIdx(FlrIdx);

                // Floor data is loaded with the one-based floor number, FlrIdx + 1, and replaces
                // m_SpreInfo. ReturnBeamParaValue calls inside this iteration therefore read this
                // floor.
                m_SpreInfo = RevitData.Hi_LoadSpre.LoadSpre(FlrIdx + 1, RevitData.Hi_LoadSpre.EN_SPREINFOTYPE.SPRE_BEAM);
                // Only framing whose reference level lies within 50 of this floor's top level is
                // considered. ReturnBeamCurves re-collects all framing on every floor.
                List<RevitElment.Hi_RcFraming> beamList = ReturnBeamCurves(FlrBuild.FloorInfo().LevelTop);
                foreach (RevitElment.Hi_RcFraming rcFraming in beamList)
                {
                    // The Revit curve is matched against the floor's beam segments, with 500
                    // passed as the second argument. No match means this beam is skipped.
                    RevitData.Hi_BeamSeg beamSeg = FlrBuild.FindBeamByGeo(rcFraming.ActrualCurve, 500);
                    if (beamSeg != null)
                    {
                        // The segment index is shifted by one to form the model number the lookup
                        // expects; for example, Idx 0 becomes model number 1.
                        int nMdlIdx = beamSeg.Idx + 1;
                        int nKey = keyList.Count;

                        for (int j = 0; j < nKey; j++)
                        {
                            // The parameter is looked up by name on the instance. The value is
                            // computed only when the parameter exists, so keys paired with missing
                            // parameters cost no lookup.
                            Parameter para = rcFraming.Instance.LookupParameter(valueList[j]);
                            if (para != null)
                            {
                                string strVal = ReturnBeamParaValue(keyList[j], nMdlIdx);
                                InsertParaValue(rcFraming.Instance, para, strVal);
                            }
                        }

                    }
                }
            }
               
            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Writes column values into column parameters, following the same floor loop and key
        /// pairing as InsertInfoToBeam but with column data and vertical columns only.
        /// </summary>
        public void InsertInfoToColumn(List<string> keyList, List<string> valueList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");

            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_BuildProject prInfo = RevitData.Hi_BuildProject.BdrProjectInfo(strYjkFilePath, false);
            prInfo.LoadFloorInfoAll();
            int nFlrNum = prInfo.FloorNum();

            for (int FlrIdx = 0; FlrIdx < nFlrNum; FlrIdx++)
            {
                RevitData.Hi_BuildFloor FlrBuild = prInfo.FindBuildFloorByIdx(FlrIdx);

                m_SpreInfo = RevitData.Hi_LoadSpre.LoadSpre(FlrIdx + 1, RevitData.Hi_LoadSpre.EN_SPREINFOTYPE.SPRE_COLUMN);
                List<RevitElment.Hi_RcColumn> columnList = ReturnColumnCurves(FlrBuild.FloorInfo().LevelTop);

                foreach (RevitElment.Hi_RcColumn rcColumn in columnList) 
                {
                    // Columns with no insertion point are skipped; ReturnColumnCurves has already
                    // dropped them in column mode.
                    if (rcColumn.Point != null) 
                    {
                        // Builds a vertical line at the column's XY position, from base level
                        // elevation plus base offset to top level elevation plus top offset. This
                        // line is what gets matched against the column segments.
                        RevitGeo.Mi_XYZ ptBottom = new RevitGeo.Mi_XYZ(rcColumn.Point.X, rcColumn.Point.Y, 
                            rcColumn.BaseLevel.Elevation + rcColumn.BaseOffset);
                        RevitGeo.Mi_XYZ ptTop = new RevitGeo.Mi_XYZ(rcColumn.Point.X, rcColumn.Point.Y,
                            rcColumn.TopLevel.Elevation + rcColumn.TopOffset);
                        RevitGeo.Mi_Line curveLnk = new RevitGeo.Mi_Line(ptBottom, ptTop);
                        RevitData.Hi_ColumnSeg columnSeg = FlrBuild.FindColumnByGeo(curveLnk, 500);
                        if (columnSeg != null)
                        {
                            int nMdlIdx = columnSeg.Idx + 1;
                            int nKey = keyList.Count;
                            for (int j = 0; j < nKey; j++)
                            {
                                Parameter para = rcColumn.Instance.LookupParameter(valueList[j]);
                                if (para != null)
                                {
                                    string strVal = ReturnColumnParaValue(keyList[j], nMdlIdx);
                                    InsertParaValue(rcColumn.Instance, para, strVal);
                                }
                            }
                        }
                    }
                }
            }

            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Writes brace values into structural-column instances. ReturnColumnCurves is called with
        /// isColumn false, so instances without an insertion point are kept, and only those with a
        /// curve are matched against brace segments.
        /// </summary>
        public void InsertInfoToBrace(List<string> keyList, List<string> valueList) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");

            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_BuildProject prInfo = RevitData.Hi_BuildProject.BdrProjectInfo(strYjkFilePath, false);
            prInfo.LoadFloorInfoAll();
            int nFlrNum = prInfo.FloorNum();

            for (int FlrIdx = 0; FlrIdx < nFlrNum; FlrIdx++)
            {
                RevitData.Hi_BuildFloor FlrBuild = prInfo.FindBuildFloorByIdx(FlrIdx);

                m_SpreInfo = RevitData.Hi_LoadSpre.LoadSpre(FlrIdx + 1, RevitData.Hi_LoadSpre.EN_SPREINFOTYPE.SPRE_BRACE);
                List<RevitElment.Hi_RcColumn> columnList = ReturnColumnCurves(FlrBuild.FloorInfo().LevelTop, false);

                foreach (RevitElment.Hi_RcColumn rcColumn in columnList)
                {
                    if (rcColumn.Curve != null)
                    {
                        // The brace line runs from curve end 1's XY at the base elevation plus
                        // offset to curve end 2's XY at the top elevation plus offset. So the end
                        // order of the curve decides which end is treated as the bottom.
                        RevitGeo.Mi_XYZ ptBottom = new RevitGeo.Mi_XYZ(rcColumn.Curve.EndPoint1.X, rcColumn.Curve.EndPoint1.Y,
                            rcColumn.BaseLevel.Elevation + rcColumn.BaseOffset);
                        RevitGeo.Mi_XYZ ptTop = new RevitGeo.Mi_XYZ(rcColumn.Curve.EndPoint2.X, rcColumn.Curve.EndPoint2.Y,
                            rcColumn.TopLevel.Elevation + rcColumn.TopOffset);
                        RevitGeo.Mi_Line curveLnk = new RevitGeo.Mi_Line(ptBottom, ptTop);
                        RevitData.Hi_BraceSeg braceSeg = FlrBuild.FindBraceByGeo(curveLnk, 500);
                        if (braceSeg != null)
                        {
                            int nMdlIdx = braceSeg.Idx + 1;
                            int nKey = keyList.Count;
                            for (int j = 0; j < nKey; j++)
                            {
                                Parameter para = rcColumn.Instance.LookupParameter(valueList[j]);
                                if (para != null)
                                {
                                    string strVal = RetrunBraceParaValue(keyList[j], nMdlIdx);
                                    InsertParaValue(rcColumn.Instance, para, strVal);
                                }
                            }
                        }
                    }
                }
            }

            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Writes wall values into wall parameters. bWallBeam picks between the wall-beam and
        /// wall-column getters; both read the same m_SpreInfo, loaded with the wall data type.
        /// Walls are kept only if their top lies near this floor's top and their base lies near its
        /// bottom.
        /// </summary>
        public void InsertInfoToWall(List<string> keyList, List<string> valueList,bool bWallBeam=true) 
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");

            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_BuildProject prInfo = RevitData.Hi_BuildProject.BdrProjectInfo(strYjkFilePath, false);
            prInfo.LoadFloorInfoAll();
            int nFlrNum = prInfo.FloorNum();

            for (int FlrIdx = 0; FlrIdx < nFlrNum; FlrIdx++)
            {
                RevitData.Hi_BuildFloor FlrBuild = prInfo.FindBuildFloorByIdx(FlrIdx);

                m_SpreInfo = RevitData.Hi_LoadSpre.LoadSpre(FlrIdx + 1, RevitData.Hi_LoadSpre.EN_SPREINFOTYPE.SPRE_WALL);
                List<RevitElment.Hi_RcWall> wallList = ReturnWallCurve(FlrBuild.FloorInfo().LevelTop);

                foreach (RevitElment.Hi_RcWall rcWall in wallList)
                {
                    if (rcWall.Curve != null)
                    {
                        // Walls whose base elevation plus offset differs from the floor's bottom
                        // level by more than 50 are skipped. For example, with a bottom of 3000, a
                        // base of 3040 passes and a base of 3060 does not.
                        if (Math.Abs(rcWall.BaseConstraint.Elevation + rcWall.BaseOffset - FlrBuild.FloorInfo().LevelBottom) > 50)                       
                        {
                            continue;
                        }


                        // The wall curve is matched against the floor's wall segments with 500 as
                        // the second argument; an unmatched wall is skipped.
                        RevitData.Hi_WallSeg wallSeg = FlrBuild.FindWallByGeo(rcWall.Curve, 500);
                        if (wallSeg == null)
                        {
                            continue;
                        }
                        int nMdlIdx = wallSeg.Idx + 1;
                        int nKey = keyList.Count;

                        for (int j = 0; j < nKey; j++)
                        {
                            Parameter para = rcWall.wall.LookupParameter(valueList[j]);
                            if (para != null)
                            {
                                string strVal = "";
                                if (bWallBeam)
                                {
                                    strVal = RetrunWallBeamParaValue(keyList[j], nMdlIdx);
                                }
                                else 
                                {
                                    strVal = ReturnWallColumnParaValue(keyList[j], nMdlIdx);
                                }

                                InsertParaValue(rcWall.wall, para, strVal);
                            }
                        }
                    }
                }
            }

            RevitTool.Hi_TSystem.TransEnd(trans);
        }
        /// <summary>
        /// Writes floor values into floor parameters. For each floor and key, the value is computed
        /// once and then written to every floor element at that level that has the paired
        /// parameter.
        /// </summary>
        public void InsertInfoToSlab(List<string> keyList, List<string> valueList)
        {
            Transaction trans = RevitTool.Hi_TSystem.TransStart(m_Cmd.Doc, "YJKTrans");

            string strYjkFilePath = RevitTool.Hi_TFilePath.ReturnYjkPath(m_Cmd.Doc.PathName);
            RevitData.Hi_BuildProject prInfo = RevitData.Hi_BuildProject.BdrProjectInfo(strYjkFilePath, false);
            prInfo.LoadFloorInfoAll();
            int nFlrNum = prInfo.FloorNum();

            // Tower data is loaded once, before the loop, and then moved from floor to floor by
            // ReturnSlabParaValue.
            m_SpreTowInfo = RevitData.Hi_SpreTowerInfo.LoadSpreTowerInfo();

            for (int FlrIdx = 0; FlrIdx < nFlrNum; FlrIdx++)
            {
                RevitData.Hi_BuildFloor FlrBuild = prInfo.FindBuildFloorByIdx(FlrIdx);
                List<RevitElment.Hi_RcFloor> slabList = ReturnFloorCurve(FlrBuild.FloorInfo().LevelTop);
                int nNum = keyList.Count;
                for (int j = 0; j < nNum; j++) 
                {
                    // Passes the zero-based FlrIdx, whereas the other element kinds load data with
                    // FlrIdx + 1.
                    string strVal=ReturnSlabParaValue(keyList[j], FlrIdx);

                    foreach (RevitElment.Hi_RcFloor slab in slabList) 
                    {
                        Parameter para = slab.Instance.LookupParameter(valueList[j]);
                        if (para != null) 
                        {
                            InsertParaValue(slab.Instance, para, strVal);
                        }
                    }
                }
            }

            RevitTool.Hi_TSystem.TransEnd(trans);
        }

        /// <summary>
        /// Collects every structural framing instance and keeps those whose reference level
        /// elevation lies within 50 of dLevel. For example, with dLevel 3000, 3050 is kept and 3051
        /// is dropped.
        /// </summary>
        public List<RevitElment.Hi_RcFraming> ReturnBeamCurves(double dLevel) 
        {
            RevitElment.Hi_RcTravelElement travel = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
            List<FamilyInstance> instanceList = travel.ReturnFamilyInstance(BuiltInCategory.OST_StructuralFraming);

            List<RevitElment.Hi_RcFraming> renFramArr = new List<RevitElment.Hi_RcFraming>();
            foreach (FamilyInstance instance in instanceList) 
            {
                RevitElment.Hi_RcFraming beamInstance = new RevitElment.Hi_RcFraming(m_Cmd.commandData, instance);
                if (beamInstance != null)
                {
                    if (Math.Abs(dLevel - beamInstance.RefLevel.Elevation) > 50)
                    {
                        continue;
                    }

                    renFramArr.Add(beamInstance);
                }
            }

            return renFramArr;
        }

        /// <summary>
        /// Collects every structural column instance and keeps those whose top level elevation lies
        /// within 50 of dLevel. When isColumn is true, instances without an insertion point are
        /// also dropped. When it is false, they are kept for brace matching.
        /// </summary>
        public List<RevitElment.Hi_RcColumn> ReturnColumnCurves(double dLevel, bool isColumn = true) 
        {
            RevitElment.Hi_RcTravelElement travel = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
            List<FamilyInstance> instanceList = travel.ReturnFamilyInstance(BuiltInCategory.OST_StructuralColumns);

            List<RevitElment.Hi_RcColumn> renFramArr = new List<RevitElment.Hi_RcColumn>();
            foreach (FamilyInstance instance in instanceList)
            {
                RevitElment.Hi_RcColumn columnlInstance = new RevitElment.Hi_RcColumn(m_Cmd.commandData, instance);
                if (columnlInstance != null)
                {
                    if (isColumn && columnlInstance.Point == null) 
                    {
                        // 斜柱的点为空
                        continue;
                    }
                    // Columns are placed by their top level, which lines them up with the floor's
                    // top level used by the callers.
                    if (Math.Abs(dLevel - columnlInstance.TopLevel.Elevation) > 50)
                    {
                        continue;
                    }
                    renFramArr.Add(columnlInstance);
                }
            }

            return renFramArr;
        }

        /// <summary>
        /// Collects all walls and keeps those whose top, computed as base constraint elevation plus
        /// height, lies within 50 of dLevel. For example, a base of 0 and a height of 3000 match a
        /// level of 3000.
        /// </summary>
        public List<RevitElment.Hi_RcWall> ReturnWallCurve(double dLevel) 
        {
            RevitElment.Hi_RcTravelElement travel = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
            List<RevitElment.Hi_RcWall> instanceWall = travel.ReturnWall();

            List<RevitElment.Hi_RcWall> renWallList = new List<RevitElment.Hi_RcWall>();
            foreach (RevitElment.Hi_RcWall rcWall in instanceWall) 
            {
                double dwallTop = rcWall.BaseConstraint.Elevation + rcWall.Height;
                if (Math.Abs(dLevel - dwallTop) > 50)
                {
                    continue;
                }
                renWallList.Add(rcWall);

            }

            return renWallList;
        }

        /// <summary>
        /// Collects all floors and keeps those whose level elevation lies within 50 of dLevel.
        /// </summary>
        public List<RevitElment.Hi_RcFloor> ReturnFloorCurve(double dLevel)
        {
            RevitElment.Hi_RcTravelElement travel = new RevitElment.Hi_RcTravelElement(m_Cmd.commandData);
            List<RevitElment.Hi_RcFloor> instanceFloor = travel.ReturnFloor();

            List<RevitElment.Hi_RcFloor> renFloorList = new List<RevitElment.Hi_RcFloor>();
            foreach (RevitElment.Hi_RcFloor rcFloor in instanceFloor)
            {
                double dfloorTop = rcFloor.Level.Elevation;
                if (Math.Abs(dLevel - dfloorTop) > 50)
                {
                    continue;
                }
                renFloorList.Add(rcFloor);

            }

            return renFloorList;
        }

        /// <summary>
        /// Integer flags map zero to "否" and any other value, negative included, to "是".
        /// </summary>
        private string ConvertToString(int nVal) 
        {
            if (nVal == 0)
            {
                return "否";
            }
            return "是";
        }


        /// <summary>
        /// Boolean flags map true to "是" and false to "否", the same labels as the integer overload.
        /// </summary>
        private string ConvertToString(bool bVal) 
        {
            if (bVal == true)
            {
                return "是";
            }
            return "否";
        }

        /// <summary>
        /// Maps end-restraint codes 0 to 3 to four labels; any other code gives "".
        /// </summary>
        private string ConvertToRestString(int nVal)
        {
            string strRet = "";
            if (nVal == 0)
            {
                strRet ="固定";
            }
            else if (nVal == 1)
            {
                strRet="铰接";
            }
            else if (nVal == 2)
            {
                strRet="滑动";
            }
            else if (nVal == 3) 
            {
                strRet="半铰接";
            }
            return strRet;
        }

        /// <summary>
        /// Converts strValue to the parameter's storage type and writes it through Hi_TPara by
        /// parameter name. Any exception, such as text that does not parse, is caught and ignored,
        /// so the parameter keeps its old value and the loop goes on. Storage types other than the
        /// three handled fall through, and nothing is written.
        /// </summary>
        private void InsertParaValue(Element elem, Parameter para, string strValue)
        {
            try
            {
                // SetParaValue receives the element and this name rather than the Parameter
                // object, so the write goes by name.
                string strName = para.Definition.Name;

                switch (para.StorageType)
                {
                    case StorageType.Integer:
                        // "1" becomes 1, while "是", "1.00" or "" throw a FormatException and
                        // nothing is written. So yes/no text and two-decimal numbers do not reach
                        // integer parameters.
                        int nVal = Convert.ToInt32(strValue);
                        RevitTool.Hi_TPara.SetParaValue(elem, strName, nVal);
                        break;
                    case StorageType.String:
                        // Text is stored exactly as produced. The parameters created by
                        // BindPreShareParamter are text, so values bound through this class take
                        // this path.
                        RevitTool.Hi_TPara.SetParaValue(elem, strName, strValue);
                        break;
                    case StorageType.Double:
                        // A length is multiplied by 0.0032808398950131, which is 1/304.8. For
                        // example, 304.8 becomes 1.0 and 1000 becomes about 3.28. Grade text such
                        // as "C30" throws and is skipped.
                        double dVal = Convert.ToDouble(strValue);
                        // Double parameters that are not lengths keep the parsed number unchanged;
                        // for example "0.85" is stored as 0.85.
                        if (para.Definition.ParameterType == ParameterType.Length) dVal *= 0.0032808398950131;
                        RevitTool.Hi_TPara.SetParaValue(elem, strName, dVal);
                        break;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Creates or opens the shared group "前处理计算参数" through the application, then adds one text
        /// definition per name, in list order. The Bind methods call this before binding the same
        /// names to a category.
        /// </summary>
        private void BindPreShareParamter(List<string> paraName)
        {
            DefinitionGroup DfGroup = RevitTool.Hi_TPara.CreateShareParameterGroup(m_Cmd.Apc, "前处理计算参数");
            for (int i = 0; i < paraName.Count; i++)
            {
                string strpara = paraName[i];
                RevitTool.Hi_TPara.CreateShareParamterRow(DfGroup, strpara, ParameterType.Text, true);
            }
        }

        /// <summary>
        /// Maps performance codes 1, 2 and 3 to their labels and any other code to "". The
        /// wall-column getter passes absolute values, so a negative code maps like its positive
        /// counterpart.
        /// </summary>
        private string ConvertToPerformType(int nVal) 
        {
            string strVal = "";
            if (nVal == 1)
            {
                strVal = "关键";
            }
            else if (nVal == 2)
            {
                strVal = "普通竖向";
            }
            else if (nVal == 3)
            {
                strVal = "耗能";
            }
            return strVal;
        }
    }
}
