using System;
using System.Collections.Generic;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// A text or multi-line text of a drawing.
    /// </summary>
    public class Hi_DrawText
    {
        public int nObjID;              //图元ID
        public Mi_XYZ TextPt;           //插入点
        public string strValue;         //单行文字
        public List<string> strMtValue; //多行文字各行
        public double dAng;             //角度(弧度)
        public double dHeight;          //字高
        public int wdAlign;             //对齐方式

        //文字中心点
        public Mi_XYZ GetMidCenPt()
        {
            throw new NotImplementedException("#3");
        }
    }
}
