/*
 * Holds the settings for one import: source path, offset, scale ratio, chosen layers and which
 * content kinds to draw. ReturnLayNames reads the layer list from the source so layers can be
 * chosen.
 */
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitData;

namespace RevitTemplete
{
    public class Hi_LinerMapPara
    {
        public string strDwyPath;                                      //CAD路径
        public double dX;                                               //偏移X
        public double dY;                                               //偏移Y
        public double Angle;                                            //旋转角度
        /// <summary>
        /// Opens the source with its last four characters removed, as LoadDwyInfo does, reads the
        /// layer names and closes it again.
        /// </summary>
        public List<string> ReturnLayNames()
        {
            string strPath = strDwyPath.Substring(0, strDwyPath.Length - 4);
            Hi_CstDwyInfo.OpenCstDwy(strPath);
            var cDwy = Hi_CstDwyInfo.LoadCstDwyInfo();
            List<string> strLayerNames = cDwy.ReturnLayNames();
            Hi_CstDwyInfo.CloseCstDwy();

            return strLayerNames;
        }
        /// <summary>
        /// The default of 1 leaves coordinates unscaled.
        /// </summary>
        public double Ratio = 1;                                      //缩放比例
        public List<string> strLays = new List<string>();             //图层名称
        /// <summary>
        /// DrawLinerPic reads entries 0 to 5 in this order.
        /// </summary>
        public List<bool> bContent = new List<bool> { true, true, true, true, true, true };                   //绘制内容：直线、多线、单行文字、多行文字、填充、尺寸
    }
}
