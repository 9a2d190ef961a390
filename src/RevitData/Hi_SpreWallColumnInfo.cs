using System;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one wall column.
    /// </summary>
    public class Hi_SpreWallColumnInfo
    {
        public bool IsEDUAL()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsEKZ()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsESHORT()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsEWBASEOUT()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsEWLINKONG()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsEWQITI()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsWCAd()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsWCEnvelope()
        {
            throw new NotImplementedException("#6");
        }

        public double LinKongLoad()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnConcreteGrade()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnDsStl()
        {
            throw new NotImplementedException("#6");
        }

        public double WallColumnEta()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnGZKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public double WallColumnHHGEXS()
        {
            throw new NotImplementedException("#6");
        }

        public double WallColumnHHZJXS()
        {
            throw new NotImplementedException("#6");
        }

        public bool WallColumnIsConcrete()
        {
            throw new NotImplementedException("#6");
        }

        public bool WallColumnIsSteel()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnMainStl()
        {
            throw new NotImplementedException("#6");
        }

        public int WallColumnPerformType()
        {
            throw new NotImplementedException("#6");
        }

        public double WallColumnRou()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnSteelGrade()
        {
            throw new NotImplementedException("#6");
        }

        public int WallColumnStlCover()
        {
            throw new NotImplementedException("#6");
        }

        public double WallColumnStlThick()
        {
            throw new NotImplementedException("#6");
        }

        public string WallColumnVDsStl()
        {
            throw new NotImplementedException("#6");
        }

        public string WallEdgeHoopStl()
        {
            throw new NotImplementedException("#6");
        }
    }
}
