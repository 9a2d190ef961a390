// Part of the Revit stand-in (stubs/RevitAPI): element geometry as Revit gives it through
// Element.get_Geometry(Options). Direct shapes and floors are prisms; the stand-in's solid holds
// only their two horizontal planar faces (bottom and top), which is what the plug-in reads.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Options
    {
    }

    public partial class GeometryObject
    {
    }

    public partial class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        private List<GeometryObject> m_lstObj = new List<GeometryObject>();

        internal GeometryElement(IEnumerable<GeometryObject> objs)
        {
            m_lstObj.AddRange(objs);
        }

        public IEnumerator<GeometryObject> GetEnumerator()
        {
            return m_lstObj.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_lstObj.GetEnumerator();
        }
    }

    public partial class Solid : GeometryObject
    {
        private FaceArray m_faces = new FaceArray();

        // A prism over the closed outline (feet, at its bottom) with the given height.
        internal Solid(List<XYZ> lstBase, double dHeight)
        {
            m_faces.Append(new PlanarFace(lstBase, -XYZ.BasisZ));
            XYZ vecUp = new XYZ(0, 0, dHeight);
            m_faces.Append(new PlanarFace(lstBase.Select(pt => pt + vecUp).ToList(), XYZ.BasisZ));
        }

        public FaceArray Faces
        {
            get { return m_faces; }
        }
    }

    public partial class FaceArray : IEnumerable
    {
        private List<Face> m_lstFace = new List<Face>();

        public void Append(Face face)
        {
            m_lstFace.Add(face);
        }

        public IEnumerator GetEnumerator()
        {
            return m_lstFace.GetEnumerator();
        }
    }

    public abstract partial class Face : GeometryObject
    {
        internal List<XYZ> m_lstLoop;       // the outer loop

        /// <summary>
        /// The edge loops of the face as connected curves.
        /// </summary>
        public IList<CurveLoop> GetEdgesAsCurveLoops()
        {
            CurveLoop loop = new CurveLoop();
            for (int i = 0; i < m_lstLoop.Count; i++)
                loop.Append(Line.CreateBound(m_lstLoop[i], m_lstLoop[(i + 1) % m_lstLoop.Count]));
            return new List<CurveLoop>() { loop };
        }
    }

    public partial class PlanarFace : Face
    {
        private XYZ m_vecNormal;

        internal PlanarFace(List<XYZ> lstLoop, XYZ vecNormal)
        {
            m_lstLoop = lstLoop;
            m_vecNormal = vecNormal;
        }

        public XYZ FaceNormal
        {
            get { return m_vecNormal; }
        }
    }

    public partial class Element
    {
        /// <summary>
        /// The element's geometry: a solid for direct shapes and floors, nothing for the others.
        /// </summary>
        public GeometryElement get_Geometry(Options options)
        {
            Solid solid = null;
            DirectShape ds = this as DirectShape;
            Floor floor = this as Floor;
            if (ds != null)
            {
                solid = new Solid(ds.m_lstBase, ds.m_dHeight);
            }
            else if (floor != null)
            {
                // The outline lies at the level, the top of the floor.
                double dThick = get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM).AsDouble();
                solid = new Solid(floor.m_lstBoundary.Select(pt => new XYZ(pt.X, pt.Y, pt.Z - dThick)).ToList(), dThick);
            }
            return new GeometryElement(solid == null ? new GeometryObject[0] : new GeometryObject[] { solid });
        }
    }
}
