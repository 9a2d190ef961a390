/*
 * Describes a plan arc only by its start, end and centre points. Radius, sweep, length, midpoint
 * and sampled points are all recomputed from those three points on every call. The sweep is always
 * measured counter-clockwise, so swapping the ends gives the complementary arc.
 */
using System;
using System.Collections.Generic;

namespace RevitGeo
{
    /// <summary>
    /// An arc in plan, counter-clockwise from EndPoint1 to EndPoint2 around EndPointC. An arc whose
    /// ends coincide is a full circle.
    /// </summary>
    public class Mi_Arc : Mi_Curve
    {
        private Mi_XYZ m_ptCenter;

        /// <summary>
        /// The points are copied, so later changes to the caller's points (for example through
        /// SetX) do not move the arc.
        /// </summary>
        public Mi_Arc(Mi_XYZ ptStart, Mi_XYZ ptEnd, Mi_XYZ ptCenter)
        {
            m_ptStart = ptStart.Copy();
            m_ptEnd = ptEnd.Copy();
            m_ptCenter = ptCenter.Copy();
        }

        public Mi_XYZ EndPointC { get { return m_ptCenter; } }                  //圆心
        /// <summary>
        /// Only the start point sets the radius, and the end point's distance from the centre is
        /// not used.
        /// </summary>
        public double Radius { get { return m_ptCenter.Distance2D(m_ptStart); } }
        public override bool IsArc { get { return true; } }

        public override Mi_Curve Copy()
        {
            return new Mi_Arc(m_ptStart, m_ptEnd, m_ptCenter);
        }
        public override double Length()
        {
            return Radius * SweepAngle();
        }
        public override Mi_Curve TranslateBy(Mi_XYZ v)
        {
            base.TranslateBy(v);
            m_ptCenter = m_ptCenter + v;
            return this;
        }
        public override void ZoomRatio(double dRatio)
        {
            base.ZoomRatio(dRatio);
            m_ptCenter = m_ptCenter * dRatio;
        }
        internal override List<Mi_XYZ> PlanPoints()
        {
            // One point every 10 degrees at most.
            double dSweep = SweepAngle();
            // A 90° sweep gives Ceiling(9) = 9 segments, while a 5° sweep gives 1, which is raised
            // to 2.
            int nSeg = Math.Max(2, (int)Math.Ceiling(dSweep / (10 * Mi_Angle.ATR)));
            double dR = Radius;
            double dA0 = StartAngle();
            List<Mi_XYZ> lstPt = new List<Mi_XYZ>();
            for (int i = 0; i < nSeg; i++)
            {
                double dA = dA0 + dSweep * i / nSeg;
                // Every sample takes the start point's Z. The loop stops before i = nSeg, so
                // EndPoint2 is left out, as the base contract requires.
                lstPt.Add(new Mi_XYZ(m_ptCenter.X + dR * Math.Cos(dA), m_ptCenter.Y + dR * Math.Sin(dA), m_ptStart.Z));
            }
            return lstPt;
        }
        /// <summary>
        /// The point half-way along the arc, counter-clockwise from EndPoint1.
        /// </summary>
        public Mi_XYZ MidPoint()
        {
            double dA = StartAngle() + SweepAngle() * 0.5;
            // Unlike PlanPoints, the midpoint's Z is the average of the two end heights.
            return new Mi_XYZ(m_ptCenter.X + Radius * Math.Cos(dA), m_ptCenter.Y + Radius * Math.Sin(dA), (m_ptStart.Z + m_ptEnd.Z) * 0.5);
        }
        private double StartAngle()
        {
            return Math.Atan2(m_ptStart.Y - m_ptCenter.Y, m_ptStart.X - m_ptCenter.X);
        }
        /// <summary>
        /// Counter-clockwise angle from EndPoint1 to EndPoint2, in (0, 2PI].
        /// </summary>
        private double SweepAngle()
        {
            // Coinciding ends mean a full circle rather than a zero sweep.
            if (m_ptStart.Equal2D(m_ptEnd, 1e-6)) return 2 * Math.PI;
            double dEnd = Math.Atan2(m_ptEnd.Y - m_ptCenter.Y, m_ptEnd.X - m_ptCenter.X);
            double dSweep = dEnd - StartAngle();
            while (dSweep <= 0) dSweep += 2 * Math.PI;
            return dSweep;
        }
    }
}
