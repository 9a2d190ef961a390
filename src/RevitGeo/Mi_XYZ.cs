/*
 * Stores a point or vector as three doubles in millimetres. The arithmetic operators always build
 * new instances, whereas SetX and SetY change this instance in place. Any object holding a
 * reference to the same point therefore sees those changes.
 */
using System;

namespace RevitGeo
{
    /// <summary>
    /// A point or vector in millimetres.
    /// </summary>
    public class Mi_XYZ
    {
        private double m_dX;
        private double m_dY;
        private double m_dZ;

        /// <summary>
        /// The parameterless form is the origin (0, 0, 0).
        /// </summary>
        public Mi_XYZ() { }
        public Mi_XYZ(double dX, double dY, double dZ)
        {
            m_dX = dX;
            m_dY = dY;
            m_dZ = dZ;
        }

        public double X { get { return m_dX; } }
        public double Y { get { return m_dY; } }
        public double Z { get { return m_dZ; } }

        public void SetX(double dX)
        {
            m_dX = dX;
        }
        public void SetY(double dY)
        {
            m_dY = dY;
        }
        public Mi_XYZ Copy()
        {
            return new Mi_XYZ(m_dX, m_dY, m_dZ);
        }
        public double Distance2D(Mi_XYZ pt)                                 //平面距离
        {
            double dx = pt.X - m_dX;
            double dy = pt.Y - m_dY;
            return Math.Sqrt(dx * dx + dy * dy);
        }
        /// <summary>
        /// The plan distance is combined with the height difference. For example, a plan distance
        /// of 3 and a dz of 4 give 5.
        /// </summary>
        public double Distance3D(Mi_XYZ pt)
        {
            double dz = pt.Z - m_dZ;
            double dDist2D = Distance2D(pt);
            return Math.Sqrt(dDist2D * dDist2D + dz * dz);
        }
        /// <summary>
        /// True when the plan distance is at most dTol; Z is ignored.
        /// </summary>
        public bool Equal2D(Mi_XYZ pt, double dTol)
        {
            return Distance2D(pt) <= dTol;
        }

        /// <summary>
        /// Operators never modify their operands, which is why curve methods can reassign m_ptStart
        /// = m_ptStart + v safely.
        /// </summary>
        public static Mi_XYZ operator +(Mi_XYZ p1, Mi_XYZ p2)
        {
            return new Mi_XYZ(p1.X + p2.X, p1.Y + p2.Y, p1.Z + p2.Z);
        }
        public static Mi_XYZ operator -(Mi_XYZ p1, Mi_XYZ p2)
        {
            return new Mi_XYZ(p1.X - p2.X, p1.Y - p2.Y, p1.Z - p2.Z);
        }
        public static Mi_XYZ operator *(Mi_XYZ p, double d)
        {
            return new Mi_XYZ(p.X * d, p.Y * d, p.Z * d);
        }
    }
}
