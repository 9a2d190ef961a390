using System;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one column.
    /// </summary>
    public class Hi_SpreColumnInfo
    {
        public void ColumnCL(ref float fAsia, ref float fAsic, ref float fCax, ref float fCay, ref float fCdx, ref float fCdy)
        {
            throw new NotImplementedException("#6");
        }

        public bool ColumnBK()
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnConcreteGrade()
        {
            throw new NotImplementedException("#6");
        }

        public double ColumnEta()
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnGZKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public double ColumnHHGEXS()
        {
            throw new NotImplementedException("#6");
        }

        public double ColumnHHZJXS()
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnHoopStl()
        {
            throw new NotImplementedException("#6");
        }

        public bool ColumnIsConcrete()
        {
            throw new NotImplementedException("#6");
        }

        public bool ColumnIsRainCon()
        {
            throw new NotImplementedException("#6");
        }

        public bool ColumnIsSteel()
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnKZDJ()
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnMainStl()
        {
            throw new NotImplementedException("#6");
        }

        public int ColumnPerformType()
        {
            throw new NotImplementedException("#6");
        }

        public void ColumnRest(ref int nTop, ref int nBottom)
        {
            throw new NotImplementedException("#6");
        }

        public void ColumnRigid(ref float fBottom, ref float fTop)
        {
            throw new NotImplementedException("#6");
        }

        public void ColumnShear(ref float fX, ref float fY)
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnSteelGrade()
        {
            throw new NotImplementedException("#6");
        }

        public string ColumnSteelRibGrade()
        {
            throw new NotImplementedException("#6");
        }

        public int ColumnStlCover()
        {
            throw new NotImplementedException("#6");
        }

        public double ColumnZYBZJ()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsColmEnvelope()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsColumnAd()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsColumnSolid()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsJIAOZHU()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsMENGANGZHU()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsSPZH()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsZCZZ()
        {
            throw new NotImplementedException("#6");
        }

        public bool IsZHUANHUANZHU()
        {
            throw new NotImplementedException("#6");
        }
    }
}
