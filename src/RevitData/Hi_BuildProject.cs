using System;

namespace RevitData
{
    /// <summary>
    /// A YJK project: its floors with their members.
    /// </summary>
    public class Hi_BuildProject
    {
        public static Hi_BuildProject BdrProjectInfo(string strPath, bool bLoadAll)
        {
            throw new NotImplementedException("#3");
        }

        public int FloorNum()
        {
            throw new NotImplementedException("#3");
        }

        public void LoadFloorInfoAll()
        {
            throw new NotImplementedException("#6");
        }

        public Hi_BuildFloor FindBuildFloorByIdx(int nIdx)
        {
            throw new NotImplementedException("#4");
        }
    }
}
