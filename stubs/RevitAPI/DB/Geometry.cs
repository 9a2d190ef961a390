// Part of the Revit stand-in (stubs/RevitAPI): points and curves of Autodesk.Revit.DB.
// Lengths are in feet, angles in radians, as in Revit.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A point or vector in feet.
    /// </summary>
    public partial class XYZ
    {
        private readonly double m_dX;
        private readonly double m_dY;
        private readonly double m_dZ;

        public XYZ()
        {
        }

        public XYZ(double x, double y, double z)
        {
            m_dX = x;
            m_dY = y;
            m_dZ = z;
        }

        public static XYZ BasisZ
        {
            get { return new XYZ(0, 0, 1); }
        }

        public double X
        {
            get { return m_dX; }
        }

        public double Y
        {
            get { return m_dY; }
        }

        public double Z
        {
            get { return m_dZ; }
        }

        public XYZ Add(XYZ source)
        {
            return new XYZ(m_dX + source.X, m_dY + source.Y, m_dZ + source.Z);
        }

        public XYZ Subtract(XYZ source)
        {
            return new XYZ(m_dX - source.X, m_dY - source.Y, m_dZ - source.Z);
        }

        public XYZ Multiply(double value)
        {
            return new XYZ(m_dX * value, m_dY * value, m_dZ * value);
        }

        public XYZ Divide(double value)
        {
            return new XYZ(m_dX / value, m_dY / value, m_dZ / value);
        }

        public double DotProduct(XYZ source)
        {
            return m_dX * source.X + m_dY * source.Y + m_dZ * source.Z;
        }

        public XYZ CrossProduct(XYZ source)
        {
            return new XYZ(m_dY * source.Z - m_dZ * source.Y, m_dZ * source.X - m_dX * source.Z, m_dX * source.Y - m_dY * source.X);
        }

        public double GetLength()
        {
            return Math.Sqrt(DotProduct(this));
        }

        public XYZ Normalize()
        {
            double dLen = GetLength();
            return dLen == 0 ? new XYZ() : Divide(dLen);
        }

        public double DistanceTo(XYZ source)
        {
            return Subtract(source).GetLength();
        }

        public static XYZ operator +(XYZ left, XYZ right)
        {
            return left.Add(right);
        }

        public static XYZ operator -(XYZ left, XYZ right)
        {
            return left.Subtract(right);
        }

        public static XYZ operator -(XYZ source)
        {
            return source.Multiply(-1);
        }

        public static XYZ operator *(XYZ left, double value)
        {
            return left.Multiply(value);
        }

        public static XYZ operator /(XYZ left, double value)
        {
            return left.Divide(value);
        }

        public bool IsAlmostEqualTo(XYZ source, double tolerance)
        {
            return DistanceTo(source) <= tolerance;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.000000000}, {1:0.000000000}, {2:0.000000000})", m_dX, m_dY, m_dZ);
        }
    }

    /// <summary>
    /// A bound curve: a line or an arc.
    /// </summary>
    public abstract partial class Curve
    {
        public abstract XYZ GetEndPoint(int index);

        /// <summary>
        /// A point on the curve; the parameter runs from 0 to 1 (only normalized is supported).
        /// </summary>
        public abstract XYZ Evaluate(double parameter, bool normalized);
    }

    public partial class Line : Curve
    {
        private XYZ m_ptStart;
        private XYZ m_ptEnd;

        private Line(XYZ ptStart, XYZ ptEnd)
        {
            m_ptStart = ptStart;
            m_ptEnd = ptEnd;
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            // Only curves shorter than 1e-9 ft are refused here, with ArgumentException; Revit
            // refuses any curve shorter than Application.ShortCurveTolerance, which is far larger,
            // and throws ArgumentsInconsistentException.
            if (endpoint1.DistanceTo(endpoint2) < 1e-9)
                throw new ArgumentException("Curve length is too small.");
            return new Line(endpoint1, endpoint2);
        }

        public override XYZ GetEndPoint(int index)
        {
            // Any index other than 0 gives the end point here, whereas Revit throws
            // ArgumentOutOfRangeException for an index other than 0 or 1.
            return index == 0 ? m_ptStart : m_ptEnd;
        }

        /// <summary>
        /// The normalized argument is ignored, so 0.5 always gives the midpoint; Revit reads the
        /// parameter as a raw parameter when normalized is false.
        /// </summary>
        public override XYZ Evaluate(double parameter, bool normalized)
        {
            return m_ptStart + (m_ptEnd - m_ptStart) * parameter;
        }
    }

    public partial class Arc : Curve
    {
        private XYZ m_ptCenter;
        private double m_dRadius;
        private XYZ m_vecX;              // from the centre towards end0
        private XYZ m_vecY;              // normal x m_vecX
        private XYZ m_vecNormal;
        private double m_dAngle;         // swept angle, end0 to end1, counter-clockwise about the normal

        private Arc()
        {
        }

        /// <summary>
        /// The arc from end0 through pointOnArc to end1.
        /// </summary>
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ vecA = end0 - end1;
            XYZ vecB = pointOnArc - end1;
            XYZ vecAxB = vecA.CrossProduct(vecB);
            double dLen2 = vecAxB.DotProduct(vecAxB);
            if (dLen2 < 1e-18)
                throw new ArgumentException("The points are collinear.");

            Arc arc = new Arc();
            XYZ vecC = (vecB * vecA.DotProduct(vecA) - vecA * vecB.DotProduct(vecB)).CrossProduct(vecAxB) / (2 * dLen2);
            arc.m_ptCenter = end1 + vecC;
            arc.m_dRadius = arc.m_ptCenter.DistanceTo(end0);
            arc.m_vecNormal = (pointOnArc - end0).CrossProduct(end1 - pointOnArc).Normalize();
            arc.m_vecX = (end0 - arc.m_ptCenter).Normalize();
            arc.m_vecY = arc.m_vecNormal.CrossProduct(arc.m_vecX);
            arc.m_dAngle = arc.AngleOf(end1);
            return arc;
        }

        public XYZ Center
        {
            get { return m_ptCenter; }
        }

        public XYZ Normal
        {
            get { return m_vecNormal; }
        }

        public override XYZ GetEndPoint(int index)
        {
            // As with Line, any index but 0 gives end1 here, where Revit throws.
            return Evaluate(index == 0 ? 0 : 1, true);
        }

        public override XYZ Evaluate(double parameter, bool normalized)
        {
            // The normalized argument is ignored here too, so the parameter is always a fraction
            // of the swept angle, not Revit's raw angle parameter.
            double dA = parameter * m_dAngle;
            return m_ptCenter + (m_vecX * Math.Cos(dA) + m_vecY * Math.Sin(dA)) * m_dRadius;
        }

        private double AngleOf(XYZ pt)
        {
            XYZ vec = pt - m_ptCenter;
            double dA = Math.Atan2(vec.DotProduct(m_vecY), vec.DotProduct(m_vecX));
            if (dA <= 1e-12)
                dA += 2 * Math.PI;
            return dA;
        }
    }

    /// <summary>
    /// Where an element is placed.
    /// </summary>
    public partial class Location
    {
    }

    public partial class LocationPoint : Location
    {
        private Element m_owner;
        private XYZ m_pt;
        private double m_dRotation;

        internal LocationPoint(Element owner, XYZ pt, double dRotation)
        {
            m_owner = owner;
            m_pt = pt;
            m_dRotation = dRotation;
        }

        public XYZ Point
        {
            get { return m_pt; }
        }

        /// <summary>
        /// Rotation about the Z axis, in radians.
        /// </summary>
        public double Rotation
        {
            get { return m_dRotation; }
        }

        /// <summary>
        /// Turns the point about a vertical axis and adds the angle to Rotation.
        /// </summary>
        internal void RotateAbout(XYZ ptAxis, double dAngle)
        {
            m_owner.Modify();
            double dx = m_pt.X - ptAxis.X;
            double dy = m_pt.Y - ptAxis.Y;
            double dCos = Math.Cos(dAngle);
            double dSin = Math.Sin(dAngle);
            m_pt = new XYZ(ptAxis.X + dx * dCos - dy * dSin, ptAxis.Y + dx * dSin + dy * dCos, m_pt.Z);
            m_dRotation += dAngle;
        }
    }

    public partial class LocationCurve : Location
    {
        private Curve m_curve;

        internal LocationCurve(Curve curve)
        {
            m_curve = curve;
        }

        /// <summary>
        /// The curve is read-only in this stub; Revit's LocationCurve.Curve can also be set, which
        /// moves the element.
        /// </summary>
        public Curve Curve
        {
            get { return m_curve; }
        }
    }
}
