using System.Collections.Generic;

namespace RevitGeo
{
    /// <summary>
    /// A chain of Mi_Curve segments.
    /// </summary>
    public class Mi_PolyCurve
    {
        public List<Mi_Curve> Curves { get; private set; }                    //各段曲线

        public Mi_PolyCurve(List<Mi_Curve> lstCurve)
        {
            Curves = lstCurve;
        }

        public int SegNum { get { return Curves.Count; } }

        public Mi_PolyCurve Copy()
        {
            return new Mi_PolyCurve(Curves.ConvertAll(cv => cv.Copy()));
        }
        /// <summary>
        /// Moves every segment in place.
        /// </summary>
        public Mi_PolyCurve TranslateBy(Mi_XYZ v)
        {
            foreach (Mi_Curve cv in Curves) cv.TranslateBy(v);
            return this;
        }
        /// <summary>
        /// Scales every segment in place about the origin.
        /// </summary>
        public void ZoomRatio(double dRatio)
        {
            foreach (Mi_Curve cv in Curves) cv.ZoomRatio(dRatio);
        }
    }
}
