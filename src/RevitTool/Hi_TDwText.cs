using System;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// One text note in a view: its point, text, angle (radians), alignment and size.
    /// </summary>
    public class Hi_TDwText
    {
        public Hi_TDwText(Document doc, View view, Mi_XYZ pt, string strText, double dAngle, int nAlign, int nSize)
        {
            throw new NotImplementedException("#5");
        }

        public void AdjustPtCoord()
        {
            throw new NotImplementedException("#5");
        }

        public void CreateTextNote()
        {
            throw new NotImplementedException("#5");
        }

        public TextNote ReturnTextNote()
        {
            throw new NotImplementedException("#5");
        }
    }
}
