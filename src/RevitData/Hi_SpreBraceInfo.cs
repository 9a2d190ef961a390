using System;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one brace.
    /// </summary>
    public class Hi_SpreBraceInfo
    {
        public void BraceCL(ref float fCax, ref float fCay, ref float fCdx, ref float fCdy)
        {
            throw new NotImplementedException("#6");
        }

        public string BraceConcreteGrade()
        {
            throw new NotImplementedException("#6");
        }

        public double BraceEta()
        {
            throw new NotImplementedException("#6");
        }

        public string BraceGZKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public double BraceHHGEXS()
        {
            throw new NotImplementedException("#6");
        }

        public double BraceHHZJXS()
        {
            throw new NotImplementedException("#6");
        }

        public string BraceHoopStl()
        {
            throw new NotImplementedException("#6");
        }

        public bool BraceIsConcrete()
        {
            throw new NotImplementedException("#6");
        }

        public bool BraceIsRainCon()
        {
            throw new NotImplementedException("#6");
        }

        public bool BraceIsSteel()
        {
            throw new NotImplementedException("#6");
        }

        public string BraceKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public string BraceMainStl()
        {
            throw new NotImplementedException("#6");
        }

        public int BracePerformType()
        {
            throw new NotImplementedException("#6");
        }

        public void BraceRest(ref int nTop, ref int nBottom)
        {
            throw new NotImplementedException("#6");
        }

        public string BraceSteelGrade()
        {
            throw new NotImplementedException("#6");
        }

        public string BraceSteelRibGrade()
        {
            throw new NotImplementedException("#6");
        }

        public int BraceStlCover()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsBraceAd()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsBraceEnvelope()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsBraceSolid()
        {
            throw new NotImplementedException("#6");
        }

        public string IsBraceTruss()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsJIAOZHUC()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsKUANGZHIC()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsPUTONGXC()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsRENZIC()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsSHIZC()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsZHUANHUANC()
        {
            throw new NotImplementedException("#6");
        }
    }
}
