using Autodesk.Revit.DB;
using RevitGeo;

namespace RevitTool
{
    /// <summary>
    /// One text note in a view: its point (mm), text, angle (radians, about the point), horizontal
    /// alignment (0 left, 1 centre, 2 right) and printed height in mm. The note takes the first text
    /// type of the document; callers give it their own type afterwards.
    /// </summary>
    public class Hi_TDwText
    {
        private Document m_doc;
        private View m_view;
        private Mi_XYZ m_pt;
        private string m_strText;
        private double m_dAngle;
        private int m_nAlign;
        private int m_nSize;
        private TextNote m_textNote;

        public Hi_TDwText(Document doc, View view, Mi_XYZ pt, string strText, double dAngle, int nAlign, int nSize)
        {
            m_doc = doc;
            m_view = view;
            m_pt = pt;
            m_strText = strText;
            m_dAngle = dAngle;
            m_nAlign = nAlign;
            m_nSize = nSize;
        }

        /// <summary>
        /// The point given is the middle of the text; a note is placed by its top, so the point
        /// moves up by half the text: one printed height per line, times the view scale.
        /// </summary>
        public void AdjustPtCoord()
        {
            int nLine = m_strText.Split('\n').Length;
            double dHeight = m_nSize * m_view.Scale * nLine;
            m_pt = new Mi_XYZ(m_pt.X, m_pt.Y + dHeight * 0.5, m_pt.Z);
        }

        public void CreateTextNote()
        {
            ElementId idType = new FilteredElementCollector(m_doc).OfClass(typeof(TextNoteType)).FirstElement().Id;
            XYZ pt = Hi_TGeo.TransPt(m_pt);
            m_textNote = TextNote.Create(m_doc, m_view.Id, pt, m_strText, idType);
            switch (m_nAlign)
            {
                case 0:
                    m_textNote.HorizontalAlignment = HorizontalTextAlignment.Left;
                    break;
                case 1:
                    m_textNote.HorizontalAlignment = HorizontalTextAlignment.Center;
                    break;
                default:
                    m_textNote.HorizontalAlignment = HorizontalTextAlignment.Right;
                    break;
            }
            if (m_dAngle != 0)
            {
                Line axis = Line.CreateBound(pt, pt + XYZ.BasisZ);
                ElementTransformUtils.RotateElement(m_doc, m_textNote.Id, axis, m_dAngle);
            }
        }

        public TextNote ReturnTextNote()
        {
            return m_textNote;
        }
    }
}
