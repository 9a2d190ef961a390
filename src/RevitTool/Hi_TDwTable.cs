using System;
using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// A table of detail lines drawn in a view from its insertion point.
    /// </summary>
    public class Hi_TDwTable
    {
        //插入点
        public Mi_XYZ Loction;
        //行数
        public int RowNum;

        public Hi_TDwTable(Document doc, View view, Mi_XYZ ptInsert)
        {
            throw new NotImplementedException("#5");
        }

        public void SetRowColNum(int nRow, int nCol)
        {
            throw new NotImplementedException("#5");
        }

        public void SetRowHeight(int nRow, int nHeight)
        {
            throw new NotImplementedException("#5");
        }

        public void SetColWidth(int nCol, int nWidth)
        {
            throw new NotImplementedException("#5");
        }

        public void SetRowGraphicsStyle(int nRow, GraphicsStyle style)
        {
            throw new NotImplementedException("#5");
        }

        public void SetColGraphicsStyle(int nCol, GraphicsStyle style)
        {
            throw new NotImplementedException("#5");
        }

        public void SetTableType(int nType)
        {
            throw new NotImplementedException("#5");
        }

        public void SetScale(double dScale)
        {
            throw new NotImplementedException("#5");
        }

        public void DrawTable()
        {
            throw new NotImplementedException("#5");
        }

        public Mi_XYZ GetCellMiddlePoint(int nRow, int nCol)
        {
            throw new NotImplementedException("#5");
        }

        public double GetRowY(int nRow)
        {
            throw new NotImplementedException("#5");
        }

        public double GetGridWidth()
        {
            throw new NotImplementedException("#5");
        }

        public double GetGridHeight()
        {
            throw new NotImplementedException("#5");
        }
    }
}
