/*
 * Holds one base point for the session, loaded from a document by ReadParaFromTxt, and rewrites
 * points, curves and polycurves in place through ref arguments. ReadParaFromTxt must run before
 * any Change method, because m_basePoint stays null until then. When isNeedChange is false the
 * argument is left as it is.
 */
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// Moves underlay coordinates by the base point read with ReadParaFromTxt.
    /// </summary>
    public static class Hi_TPosPara
    {
        private static Hi_TBasePoint m_basePoint;

        //读取模型所属YJK工程旁的basepoint.txt
        public static void ReadParaFromTxt(Document doc)
        {
            m_basePoint = new Hi_TBasePoint(doc);
        }

        public static void ChangeJdCoord(ref Mi_XYZ pt)
        {
            if (m_basePoint.isNeedChange)
                pt = m_basePoint.CvY2R(pt);
        }

        public static void ChangeCurveCoord(ref Mi_Curve cv)
        {
            if (m_basePoint.isNeedChange)
                cv = m_basePoint.CvY2R(cv);
        }

        public static void ChangePolyCurveCoord(ref Mi_PolyCurve pc)
        {
            if (m_basePoint.isNeedChange)
                pc = m_basePoint.CvY2R(pc);
        }
    }
}
