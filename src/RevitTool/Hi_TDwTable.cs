using System.Linq;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// A table of detail lines drawn in a view from its insertion point, the top left corner. Rows
    /// run downward, columns to the right. Heights and widths are in table units, times the scale
    /// in millimetres. Row line j is the top line of row j and line RowNum the bottom one; column
    /// line i is the left line of column i and line ColNum the right one.
    /// </summary>
    public class Hi_TDwTable
    {
        //插入点
        public Mi_XYZ Loction;
        //行数
        public int RowNum;

        private Document m_doc;
        private View m_view;
        private int m_nColNum;
        private int[] m_anRowHeight = new int[0];
        private int[] m_anColWidth = new int[0];
        private GraphicsStyle[] m_aRowStyle = new GraphicsStyle[1];
        private GraphicsStyle[] m_aColStyle = new GraphicsStyle[1];
        private int m_nType = 1;                //1 画外边框，2 不画外边框
        private double m_dScale = 1.0;

        public Hi_TDwTable(Document doc, View view, Mi_XYZ ptInsert)
        {
            m_doc = doc;
            m_view = view;
            Loction = ptInsert;
        }

        public void SetRowColNum(int nRow, int nCol)
        {
            RowNum = nRow;
            m_nColNum = nCol;
            m_anRowHeight = new int[nRow];
            m_anColWidth = new int[nCol];
            m_aRowStyle = new GraphicsStyle[nRow + 1];
            m_aColStyle = new GraphicsStyle[nCol + 1];
        }

        public void SetRowHeight(int nRow, int nHeight)
        {
            m_anRowHeight[nRow] = nHeight;
        }

        public void SetColWidth(int nCol, int nWidth)
        {
            m_anColWidth[nCol] = nWidth;
        }

        public void SetRowGraphicsStyle(int nRow, GraphicsStyle style)
        {
            m_aRowStyle[nRow] = style;
        }

        public void SetColGraphicsStyle(int nCol, GraphicsStyle style)
        {
            m_aColStyle[nCol] = style;
        }

        public void SetTableType(int nType)
        {
            m_nType = nType;
        }

        public void SetScale(double dScale)
        {
            m_dScale = dScale;
        }

        public void DrawTable()
        {
            double dLeft = Loction.X;
            double dRight = Loction.X + GetGridWidth();
            double dTop = Loction.Y;
            double dBottom = Loction.Y - GetGridHeight();
            for (int j = 0; j <= RowNum; j++)
            {
                if (m_nType == 2 && (j == 0 || j == RowNum))
                {
                    continue;
                }
                double dy = GetRowY(j);
                DrawLine(new Mi_XYZ(dLeft, dy, Loction.Z), new Mi_XYZ(dRight, dy, Loction.Z), LineStyle(m_aRowStyle, j));
            }
            for (int i = 0; i <= m_nColNum; i++)
            {
                if (m_nType == 2 && (i == 0 || i == m_nColNum))
                {
                    continue;
                }
                double dx = GetColX(i);
                DrawLine(new Mi_XYZ(dx, dTop, Loction.Z), new Mi_XYZ(dx, dBottom, Loction.Z), LineStyle(m_aColStyle, i));
            }
        }

        public Mi_XYZ GetCellMiddlePoint(int nRow, int nCol)
        {
            return new Mi_XYZ((GetColX(nCol) + GetColX(nCol + 1)) * 0.5, (GetRowY(nRow) + GetRowY(nRow + 1)) * 0.5, Loction.Z);
        }

        //第nRow行上边线的Y，nRow为RowNum时是底边线
        public double GetRowY(int nRow)
        {
            return Loction.Y - m_anRowHeight.Take(nRow).Sum() * m_dScale;
        }

        public double GetGridWidth()
        {
            return m_anColWidth.Sum() * m_dScale;
        }

        public double GetGridHeight()
        {
            return m_anRowHeight.Sum() * m_dScale;
        }

        private double GetColX(int nCol)
        {
            return Loction.X + m_anColWidth.Take(nCol).Sum() * m_dScale;
        }

        // A line with no style of its own takes the style of the line before it.
        private static GraphicsStyle LineStyle(GraphicsStyle[] aStyle, int n)
        {
            for (int k = n; k >= 0; k--)
            {
                if (aStyle[k] != null)
                {
                    return aStyle[k];
                }
            }
            return null;
        }

        private void DrawLine(Mi_XYZ pt1, Mi_XYZ pt2, GraphicsStyle style)
        {
            DetailCurve dc = Hi_TDwBase.CreateLine(m_doc, new Mi_Line(pt1, pt2), m_view);
            if (style != null)
            {
                dc.LineStyle = style;
            }
        }
    }
}
