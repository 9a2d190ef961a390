/*
 * Holds one drawing text and finds the centre of its box from the insertion point, alignment,
 * width, height and angle.
 */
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
        public int wdAlign;             //对齐方式：十六位为上中下(1/2/3)，个位为右中左(0/1/2)
        public double dWidth;           //文字宽度

        //文字中心点
        //文字框：宽dWidth，高为字高，多行时行距1.5倍字高；插入点在对齐方式所指的边或角上
        public Mi_XYZ GetMidCenPt()
        {
            int nLines = strMtValue == null ? 1 : strMtValue.Count;
            // n lines of height h spaced 1.5h apart span h(1.5n − 0.5): one line gives h, and
            // three lines give 4h.
            double dBoxH = dHeight * (1.5 * nLines - 0.5);
            // For wdAlign 33 (0x21), nH is 1 and nV is 2, so the text is centred both ways and the
            // centre is the insertion point itself.
            int nH = wdAlign % 16;
            int nV = wdAlign / 16;
            // These are offsets from the insertion point to the centre along the text's own axes.
            // nH 0 gives −w/2 and nH 1 gives 0; nV 1 gives −H/2 and nV 2 gives 0; any other value
            // gives +w/2 or +H/2.
            double dx = nH == 0 ? -dWidth / 2 : (nH == 1 ? 0 : dWidth / 2);
            double dy = nV == 1 ? -dBoxH / 2 : (nV == 2 ? 0 : dBoxH / 2);
            double dCos = Math.Cos(dAng);
            double dSin = Math.Sin(dAng);
            // The offset is rotated by dAng. At dAng = π/2 with dx = 10 and dy = 0, the centre is
            // (X, Y + 10).
            return new Mi_XYZ(TextPt.X + dx * dCos - dy * dSin, TextPt.Y + dx * dSin + dy * dCos, TextPt.Z);
        }
    }
}
