using System;
using System.Collections.Generic;

namespace RevitGeo
{
    /// <summary>
    /// A region bounded by one closed loop of curves, given in order end to start.
    /// </summary>
    public class Mi_Area : Mi_PolyCurve
    {
        public Mi_Area(List<Mi_Curve> lstCurve) : base(lstCurve)
        {
        }

        public new Mi_Area Copy()
        {
            return new Mi_Area(Curves.ConvertAll(cv => cv.Copy()));
        }
        /// <summary>
        /// True when pt lies inside the loop in plan (even-odd), or within dTol of its boundary.
        /// </summary>
        public bool PtIn(Mi_XYZ pt, double dTol)
        {
            List<Mi_XYZ> lstPt = LoopPoints();
            bool bIn = false;
            for (int i = 0, j = lstPt.Count - 1; i < lstPt.Count; j = i++)
            {
                Mi_XYZ a = lstPt[j];
                Mi_XYZ b = lstPt[i];
                if (SegDistance(pt, a, b) <= dTol) return true;
                if ((a.Y > pt.Y) != (b.Y > pt.Y) && pt.X < a.X + (pt.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y))
                    bIn = !bIn;
            }
            return bIn;
        }
        /// <summary>
        /// Area centroid of the loop in plan; arcs count by points along them. A loop with no area
        /// gives the mean of its points.
        /// </summary>
        public Mi_XYZ BaryCenter()
        {
            List<Mi_XYZ> lstPt = LoopPoints();
            if (lstPt.Count == 0) return new Mi_XYZ();
            double dA = 0, dCx = 0, dCy = 0, dSx = 0, dSy = 0;
            for (int i = 0, j = lstPt.Count - 1; i < lstPt.Count; j = i++)
            {
                Mi_XYZ a = lstPt[j];
                Mi_XYZ b = lstPt[i];
                double dCross = a.X * b.Y - b.X * a.Y;
                dA += dCross;
                dCx += (a.X + b.X) * dCross;
                dCy += (a.Y + b.Y) * dCross;
                dSx += b.X;
                dSy += b.Y;
            }
            if (Math.Abs(dA) < 1e-9)
                return new Mi_XYZ(dSx / lstPt.Count, dSy / lstPt.Count, lstPt[0].Z);
            return new Mi_XYZ(dCx / (3 * dA), dCy / (3 * dA), lstPt[0].Z);
        }
        private List<Mi_XYZ> LoopPoints()
        {
            List<Mi_XYZ> lstPt = new List<Mi_XYZ>();
            foreach (Mi_Curve cv in Curves) lstPt.AddRange(cv.PlanPoints());
            return lstPt;
        }
        private static double SegDistance(Mi_XYZ pt, Mi_XYZ a, Mi_XYZ b)       //点到线段的平面距离
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double dLen2 = dx * dx + dy * dy;
            double t = dLen2 == 0 ? 0 : ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / dLen2;
            t = Math.Max(0, Math.Min(1, t));
            return pt.Distance2D(new Mi_XYZ(a.X + t * dx, a.Y + t * dy, 0));
        }
    }
}
