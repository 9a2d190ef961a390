// Part of the Revit stand-in (stubs/RevitAPI): creating text notes of Autodesk.Revit.DB and
// reading back their text and position. Nothing is drawn.
using System;

namespace Autodesk.Revit.DB
{
    public enum HorizontalTextAlignment
    {
        Left,
        Center,
        Right
    }

    public partial class TextNote
    {
        internal string m_strText = "";
        internal HorizontalTextAlignment m_align = HorizontalTextAlignment.Left;

        /// <summary>
        /// A text note of the type, owned by the view; position in feet is the top of the text.
        /// It is rotated with ElementTransformUtils.
        /// </summary>
        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, ElementId typeId)
        {
            if (!(document.GetElement(typeId) is TextNoteType))
                throw new ArgumentException("typeId is not a text note type.");
            TextNote tn = new TextNote(document);
            tn.m_category = document.Settings.Categories.get_Item(BuiltInCategory.OST_TextNotes);
            tn.m_idOwnerView = viewId;
            tn.m_idType = typeId;
            tn.m_strText = text;
            tn.m_location = new LocationPoint(tn, position, 0);
            document.AddElement(tn);
            return tn;
        }

        public string Text
        {
            get { return m_strText; }
        }

        /// <summary>
        /// The position, in feet.
        /// </summary>
        public XYZ Coord
        {
            get { return ((LocationPoint)m_location).Point; }
        }

        public HorizontalTextAlignment HorizontalAlignment
        {
            set
            {
                Modify();
                m_align = value;
            }
        }
    }
}
