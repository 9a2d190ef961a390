using System;
using System.Collections.Generic;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of one floor and one member kind.
    /// </summary>
    public class Hi_LoadSpre
    {
        public enum EN_SPREINFOTYPE
        {
            BEAM = 0,
            COLUMN = 1,
            BRACE = 2,
            WALL = 3,
            // The SPRE_* names are the same values under the older names.
            SPRE_BEAM = BEAM,
            SPRE_COLUMN = COLUMN,
            SPRE_BRACE = BRACE,
            SPRE_WALL = WALL
        }

        public static Hi_LoadSpre LoadSpre(int nFlrNo, EN_SPREINFOTYPE type)
        {
            throw new NotImplementedException("#6");
        }

        public bool ReturnSpreBeamInfoByMdlNo(int nMdlNo, ref Hi_SpreBeamInfo info)
        {
            throw new NotImplementedException("#6");
        }

        public bool ReturnSpreColumnInfoByMdlNo(int nMdlNo, ref Hi_SpreColumnInfo info)
        {
            throw new NotImplementedException("#6");
        }

        public bool ReturnSpreBraceInfoByMdlNo(int nMdlNo, ref Hi_SpreBraceInfo info)
        {
            throw new NotImplementedException("#6");
        }

        public bool ReturnSpreWBInfoByMdlNo(int nMdlNo, ref Hi_SpreWallBeamInfo info)
        {
            throw new NotImplementedException("#6");
        }

        public bool ReturnSpreWCInfoByMdlNo(int nMdlNo, ref List<Hi_SpreWallColumnInfo> lstInfo)
        {
            throw new NotImplementedException("#6");
        }
    }
}
