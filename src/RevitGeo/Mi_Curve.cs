using System;
using System.Collections.Generic;

namespace RevitGeo
{
    /// <summary>
    /// A curve from EndPoint1 to EndPoint2. The base class is a straight segment; new Mi_Curve()
    /// has both ends at the origin until a Mi_Line or Mi_Arc replaces it.
    /// </summary>
    public class Mi_Curve
    {
        protected Mi_XYZ m_ptStart = new Mi_XYZ();
        protected Mi_XYZ m_ptEnd = new Mi_XYZ();

        public Mi_Curve() { }

        public Mi_XYZ EndPoint1 { get { return m_ptStart; } }
        public Mi_XYZ EndPoint2 { get { return m_ptEnd; } }
        public virtual bool IsArc { get { return false; } }

        public virtual Mi_Curve Copy()
        {
            Mi_Curve cv = new Mi_Curve();
            cv.m_ptStart = m_ptStart.Copy();
            cv.m_ptEnd = m_ptEnd.Copy();
            return cv;
        }
        public virtual double Length()
        {
            return m_ptStart.Distance3D(m_ptEnd);
        }
        /// <summary>
        /// Moves the curve in place and returns it, so both cv.TranslateBy(v) and
        /// cv = cv.TranslateBy(v) work.
        /// </summary>
        public virtual Mi_Curve TranslateBy(Mi_XYZ v)
        {
            m_ptStart = m_ptStart + v;
            m_ptEnd = m_ptEnd + v;
            return this;
        }
        /// <summary>
        /// Scales the curve in place about the origin.
        /// </summary>
        public virtual void ZoomRatio(double dRatio)
        {
            m_ptStart = m_ptStart * dRatio;
            m_ptEnd = m_ptEnd * dRatio;
        }
        /// <summary>
        /// True when EndPoint1 is left of EndPoint2; for a vertical curve, when EndPoint1 is lower.
        /// </summary>
        public bool IsLeftToRigth()
        {
            double dx = m_ptEnd.X - m_ptStart.X;
            if (Math.Abs(dx) > 0.001) return dx > 0;
            return m_ptEnd.Y > m_ptStart.Y;
        }
        /// <summary>
        /// Plan points from EndPoint1 towards EndPoint2, EndPoint2 itself left out.
        /// </summary>
        internal virtual List<Mi_XYZ> PlanPoints()
        {
            return new List<Mi_XYZ>() { m_ptStart };
        }
    }
}
