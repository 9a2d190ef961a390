using System;
using System.Collections.Generic;
using RevitGeo;

namespace RevitData
{
    /// <summary>
    /// One floor of a YJK project; members are found by geometry within a tolerance (mm).
    /// </summary>
    public class Hi_BuildFloor
    {
        //楼层号，从1开始
        public int m_nNo;
        private Hi_FloorInfo m_info = new Hi_FloorInfo();
        //各类构件（表名）的编号与几何
        private Dictionary<string, List<KeyValuePair<int, Mi_Curve>>> m_dicMember = new Dictionary<string, List<KeyValuePair<int, Mi_Curve>>>();

        public Hi_BuildFloor(int nNo, double dLevelBottom, double dLevelTop)
        {
            m_nNo = nNo;
            m_info.LevelBottom = dLevelBottom;
            m_info.LevelTop = dLevelTop;
        }

        public Hi_FloorInfo FloorInfo()
        {
            return m_info;
        }

        internal void ClearMember()
        {
            m_dicMember.Clear();
        }

        internal void AddMember(string strKind, int nIdx, Mi_Curve cv)
        {
            if (!m_dicMember.ContainsKey(strKind))
            {
                m_dicMember[strKind] = new List<KeyValuePair<int, Mi_Curve>>();
            }
            m_dicMember[strKind].Add(new KeyValuePair<int, Mi_Curve>(nIdx, cv));
        }

        public Hi_BeamSeg FindBeamByGeo(Mi_Curve cv, int nTol)
        {
            int nIdx = FindByGeo("Beam", cv, nTol);
            return nIdx < 0 ? null : new Hi_BeamSeg { Idx = nIdx };
        }

        public Hi_ColumnSeg FindColumnByGeo(Mi_Line ln, int nTol)
        {
            int nIdx = FindByGeo("Column", ln, nTol);
            return nIdx < 0 ? null : new Hi_ColumnSeg { Idx = nIdx };
        }

        public Hi_BraceSeg FindBraceByGeo(Mi_Line ln, int nTol)
        {
            int nIdx = FindByGeo("Brace", ln, nTol);
            return nIdx < 0 ? null : new Hi_BraceSeg { Idx = nIdx };
        }

        public Hi_WallSeg FindWallByGeo(Mi_Curve cv, int nTol)
        {
            int nIdx = FindByGeo("Wall", cv, nTol);
            return nIdx < 0 ? null : new Hi_WallSeg { Idx = nIdx };
        }

        //两端点（不论方向）和中点都在容差内的构件中最近的一个，没有时为-1
        private int FindByGeo(string strKind, Mi_Curve cv, int nTol)
        {
            List<KeyValuePair<int, Mi_Curve>> lstMember;
            if (cv == null || !m_dicMember.TryGetValue(strKind, out lstMember))
            {
                return -1;
            }
            int nFind = -1;
            double dBest = nTol;
            foreach (KeyValuePair<int, Mi_Curve> member in lstMember)
            {
                Mi_Curve cvY = member.Value;
                double dSame = Math.Max(cv.EndPoint1.Distance3D(cvY.EndPoint1), cv.EndPoint2.Distance3D(cvY.EndPoint2));
                double dBack = Math.Max(cv.EndPoint1.Distance3D(cvY.EndPoint2), cv.EndPoint2.Distance3D(cvY.EndPoint1));
                double dDist = Math.Max(Math.Min(dSame, dBack), MidPoint(cv).Distance3D(MidPoint(cvY)));
                if (dDist <= dBest)
                {
                    dBest = dDist;
                    nFind = member.Key;
                }
            }
            return nFind;
        }

        //曲线中点
        internal static Mi_XYZ MidPoint(Mi_Curve cv)
        {
            Mi_Arc arc = cv as Mi_Arc;
            if (arc != null)
            {
                return arc.MidPoint();
            }
            return new Mi_XYZ((cv.EndPoint1.X + cv.EndPoint2.X) * 0.5, (cv.EndPoint1.Y + cv.EndPoint2.Y) * 0.5, (cv.EndPoint1.Z + cv.EndPoint2.Z) * 0.5);
        }
    }
}
