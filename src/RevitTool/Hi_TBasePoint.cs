/*
 * Reads the YJK-to-Revit transform once, in the constructor. The CvY2R overloads then map points,
 * curves, poly-curves and areas into Revit coordinates, and CvR2Y3D maps back, each building new
 * objects instead of changing their input. Without the file every field stays zero, so all
 * transforms are the identity and isNeedChange stays false.
 */
using System;
using System.Globalization;
using System.IO;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// The base point between YJK (Y) and Revit (R) coordinates, read from basepoint.txt beside
    /// the YJK project: "dx dy dz angle" (mm, degrees). Revit = rotate(YJK, angle) + (dx, dy, dz).
    /// Without the file nothing is moved.
    /// </summary>
    public class Hi_TBasePoint
    {
        //是否需要坐标转换
        public bool isNeedChange;
        private double m_dX;
        private double m_dY;
        private double m_dZ;
        private double m_dAngle;

        public Hi_TBasePoint(Hi_TCommandData cmd) : this(cmd.Doc)
        {
        }

        public Hi_TBasePoint(Document doc)
        {
            // The file is looked up in the folder of the YJK project that belongs to this
            // document's path.
            string strFile = Hi_TFilePath.ReturnFloderPath(Hi_TFilePath.ReturnYjkPath(doc.PathName)) + "basepoint.txt";
            if (!File.Exists(strFile))
            {
                return;
            }
            // Any whitespace separates the values and only the first four tokens are read. Fewer
            // tokens throw IndexOutOfRangeException, and non-numeric text throws FormatException.
            string[] strVals = File.ReadAllText(strFile).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            m_dX = double.Parse(strVals[0], CultureInfo.InvariantCulture);
            m_dY = double.Parse(strVals[1], CultureInfo.InvariantCulture);
            m_dZ = double.Parse(strVals[2], CultureInfo.InvariantCulture);
            // The angle is stored in radians, so 90 becomes π/2.
            m_dAngle = double.Parse(strVals[3], CultureInfo.InvariantCulture) * Mi_Angle.ATR;
            isNeedChange = true;
        }

        //平面旋转并平移
        private Mi_XYZ Move(Mi_XYZ pt, double dAngle, double dX, double dY, double dZ)
        {
            double dCos = Math.Cos(dAngle);
            double dSin = Math.Sin(dAngle);
            // The point is rotated about the origin and then translated; Z is only shifted. For
            // example, (1000, 0, 0) with 90° and offset (100, 200, 0) gives (100, 1200, 0).
            return new Mi_XYZ(pt.X * dCos - pt.Y * dSin + dX, pt.X * dSin + pt.Y * dCos + dY, pt.Z + dZ);
        }

        private Mi_XYZ PtR2Y(Mi_XYZ pt)
        {
            // To invert the transform, the offset is subtracted first and then the point is
            // rotated by the negative angle. Reversing these two steps would give wrong plan
            // positions whenever the angle is non-zero.
            return Move(new Mi_XYZ(pt.X - m_dX, pt.Y - m_dY, pt.Z - m_dZ), -m_dAngle, 0, 0, 0);
        }

        private Mi_Curve CvMove(Mi_Curve cv, Func<Mi_XYZ, Mi_XYZ> funMove)
        {
            Mi_Arc arc = cv as Mi_Arc;
            if (arc != null)
            {
                // All three arc points are mapped. Rotation and translation keep orientation, so
                // the counter-clockwise sense is preserved.
                return new Mi_Arc(funMove(arc.EndPoint1), funMove(arc.EndPoint2), funMove(arc.EndPointC));
            }
            // Every curve that is not an arc is rebuilt as a Mi_Line.
            return new Mi_Line(funMove(cv.EndPoint1), funMove(cv.EndPoint2));
        }

        public Mi_XYZ CvY2R(Mi_XYZ pt)
        {
            return Move(pt, m_dAngle, m_dX, m_dY, m_dZ);
        }

        public Mi_Curve CvY2R(Mi_Curve cv)
        {
            return CvMove(cv, CvY2R);
        }

        public Mi_PolyCurve CvY2R(Mi_PolyCurve pc)
        {
            return new Mi_PolyCurve(pc.Curves.ConvertAll(cv => CvY2R(cv)));
        }

        public Mi_Area CvY2R(Mi_Area area)
        {
            return new Mi_Area(area.Curves.ConvertAll(cv => CvY2R(cv)));
        }

        //Revit坐标转YJK坐标，b3D为false时保留高程
        public Mi_XYZ CvR2Y3D(Mi_XYZ pt, bool b3D)
        {
            Mi_XYZ ptY = PtR2Y(pt);
            // When b3D is false, the original Revit Z is kept and only the plan position is
            // converted.
            return b3D ? ptY : new Mi_XYZ(ptY.X, ptY.Y, pt.Z);
        }

        public Mi_Curve CvR2Y3D(Mi_Curve cv, bool b3D)
        {
            return CvMove(cv, pt => CvR2Y3D(pt, b3D));
        }

        //YJK标高转Revit标高
        public double EccZY2R(double dZ)
        {
            // Only the Z offset applies, because Move never rotates heights.
            return dZ + m_dZ;
        }
    }
}
