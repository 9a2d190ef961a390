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
        //各类构件（表名）的几何与编号
        private Dictionary<string, List<KeyValuePair<Mi_Curve, int>>> m_dicMember = new Dictionary<string, List<KeyValuePair<Mi_Curve, int>>>();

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
                m_dicMember[strKind] = new List<KeyValuePair<Mi_Curve, int>>();
            }
            m_dicMember[strKind].Add(new KeyValuePair<Mi_Curve, int>(cv, nIdx));
        }

        public Hi_BeamSeg FindBeamByGeo(Mi_Curve cv, int nTol)
        {
            int nIdx = FindByGeo("Beam", cv, nTol);
            return nIdx < 0 ? null : new Hi_BeamSeg(nIdx);
        }

        public Hi_ColumnSeg FindColumnByGeo(Mi_Line ln, int nTol)
        {
            int nIdx = FindByGeo("Column", ln, nTol);
            return nIdx < 0 ? null : new Hi_ColumnSeg(nIdx);
        }

        public Hi_BraceSeg FindBraceByGeo(Mi_Line ln, int nTol)
        {
            int nIdx = FindByGeo("Brace", ln, nTol);
            return nIdx < 0 ? null : new Hi_BraceSeg(nIdx);
        }

        public Hi_WallSeg FindWallByGeo(Mi_Curve cv, int nTol)
        {
            int nIdx = FindByGeo("Wall", cv, nTol);
            return nIdx < 0 ? null : new Hi_WallSeg(nIdx);
        }

        //两端点（不论方向）和中点在空间中都在容差内的构件中最近的一个，没有时为-1
        private int FindByGeo(string strKind, Mi_Curve cv, int nTol)
        {
            List<KeyValuePair<Mi_Curve, int>> lstMember;
            if (cv == null || !m_dicMember.TryGetValue(strKind, out lstMember))
            {
                return -1;
            }
            KeyValuePair<Mi_Curve, int> member = Nearest(lstMember, m => CurveDist(cv, m.Key, true), nTol);
            return member.Key == null ? -1 : member.Value;
        }

        //容差内距离最近的一个，没有时为默认值（null，或键为null的一对）
        internal static T Nearest<T>(List<T> lst, Func<T, double> fnDist, double dTol)
        {
            T find = default(T);
            double dBest = dTol;
            foreach (T item in lst)
            {
                double dDist = fnDist(item);
                if (dDist <= dBest)
                {
                    dBest = dDist;
                    find = item;
                }
            }
            return find;
        }

        //两曲线的差距：两端点（不论方向）和中点距离中的最大者；b3D为false时按平面距离
        internal static double CurveDist(Mi_Curve cv, Mi_Curve cvY, bool b3D)
        {
            double dSame = Math.Max(PtDist(cv.EndPoint1, cvY.EndPoint1, b3D), PtDist(cv.EndPoint2, cvY.EndPoint2, b3D));
            double dBack = Math.Max(PtDist(cv.EndPoint1, cvY.EndPoint2, b3D), PtDist(cv.EndPoint2, cvY.EndPoint1, b3D));
            return Math.Max(Math.Min(dSame, dBack), PtDist(MidPoint(cv), MidPoint(cvY), b3D));
        }

        private static double PtDist(Mi_XYZ pt1, Mi_XYZ pt2, bool b3D)
        {
            return b3D ? pt1.Distance3D(pt2) : pt1.Distance2D(pt2);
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
