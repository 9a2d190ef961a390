using System;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one wall beam.
    /// </summary>
    public class Hi_SpreWallBeamInfo
    {
        public bool IsWBAd()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsWBEnvelope()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsWBSolid()
        {
            throw new NotImplementedException("#6");
        }

        public string WallBeamConcreteGrade()
        {
            throw new NotImplementedException("#6");
        }

        public double WallBeamEta()
        {
            throw new NotImplementedException("#6");
        }

        public double WallBeamGDZJ()
        {
            throw new NotImplementedException("#6");
        }

        public string WallBeamGZKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public double WallBeamHHGEXS()
        {
            throw new NotImplementedException("#6");
        }

        public double WallBeamHHZJXS()
        {
            throw new NotImplementedException("#6");
        }

        public string WallBeamHoopStl()
        {
            throw new NotImplementedException("#6");
        }

        public bool WallBeamIsConcrete()
        {
            throw new NotImplementedException("#6");
        }

        public bool WallBeamIsSteel()
        {
            throw new NotImplementedException("#6");
        }

        public string WallBeamKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public string WallBeamMainStl()
        {
            throw new NotImplementedException("#6");
        }

        public int WallBeamPerformType()
        {
            throw new NotImplementedException("#6");
        }

        public string WallBeamSteelGrade()
        {
            throw new NotImplementedException("#6");
        }

        public int WallBeamStlCover()
        {
            throw new NotImplementedException("#6");
        }

        public double WallBeamStlThick()
        {
            throw new NotImplementedException("#6");
        }

        public int WallBeamStlType()
        {
            throw new NotImplementedException("#6");
        }
    }
}
