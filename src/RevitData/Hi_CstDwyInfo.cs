using System;
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The contents of one drawing file (*.dwy): OpenCstDwy, LoadCstDwyInfo, read, CloseCstDwy.
    /// </summary>
    public class Hi_CstDwyInfo
    {
        //打开图纸(路径不带扩展名)
        public static void OpenCstDwy(string strPath)
        {
            throw new NotImplementedException("#3");
        }

        public static Hi_CstDwyInfo LoadCstDwyInfo()
        {
            throw new NotImplementedException("#3");
        }

        public static void CloseCstDwy()
        {
            throw new NotImplementedException("#3");
        }

        //图元颜色
        public static System.Drawing.Color ReturEntColorByID(int nObjID)
        {
            throw new NotImplementedException("#3");
        }

        public string ReturnLayNameById(int nObjID)
        {
            throw new NotImplementedException("#3");
        }

        public List<string> ReturnLayNames()
        {
            throw new NotImplementedException("#3");
        }

        public List<Hi_DrawCurve> ReturnLine()
        {
            throw new NotImplementedException("#3");
        }

        public List<Hi_DrawPolyCurve> ReturnPoly()
        {
            throw new NotImplementedException("#3");
        }

        public List<Hi_DrawText> ReturnText()
        {
            throw new NotImplementedException("#3");
        }

        public List<Hi_DrawText> ReturnMText()
        {
            throw new NotImplementedException("#3");
        }

        public List<Hi_DrawHatch> ReturnHatch()
        {
            throw new NotImplementedException("#3");
        }

        public List<Hi_DrawDim> ReturnDim()
        {
            throw new NotImplementedException("#3");
        }
    }
}
