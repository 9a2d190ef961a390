
namespace RevitGeo
{
    /// <summary>
    /// A straight segment.
    /// </summary>
    public class Mi_Line : Mi_Curve
    {
        public Mi_Line(Mi_XYZ ptStart, Mi_XYZ ptEnd)
        {
            m_ptStart = ptStart.Copy();
            m_ptEnd = ptEnd.Copy();
        }

        public override Mi_Curve Copy()
        {
            return new Mi_Line(m_ptStart, m_ptEnd);
        }
        /// <summary>
        /// Foot of the perpendicular from pt onto the infinite line.
        /// </summary>
        public Mi_XYZ GetFoot(Mi_XYZ pt)
        {
            Mi_XYZ vDir = m_ptEnd - m_ptStart;
            Mi_XYZ vPt = pt - m_ptStart;
            double dLen2 = vDir.X * vDir.X + vDir.Y * vDir.Y + vDir.Z * vDir.Z;
            if (dLen2 == 0) return m_ptStart.Copy();
            double t = (vPt.X * vDir.X + vPt.Y * vDir.Y + vPt.Z * vDir.Z) / dLen2;
            return m_ptStart + vDir * t;
        }
    }
}
