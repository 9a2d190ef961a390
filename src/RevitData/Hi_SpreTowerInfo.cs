using System;

namespace RevitData
{
    /// <summary>
    /// The pre-processing attributes of the whole tower, read per floor.
    /// </summary>
    public class Hi_SpreTowerInfo
    {
        public static Hi_SpreTowerInfo LoadSpreTowerInfo()
        {
            throw new NotImplementedException("#6");
        }

        public void LoadFloorInfo(int nFlrIdx)
        {
            throw new NotImplementedException("#6");
        }

        //板混凝土等级
        public int SlabConcreteGrade()
        {
            throw new NotImplementedException("#6");
        }
    }
}
