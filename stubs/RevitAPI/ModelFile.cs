// Part of the Revit stand-in (stubs/RevitAPI): reads the plain-text model file that
// Application.OpenDocumentFile opens, and the .rfa placeholder that Document.LoadFamily loads.
// One element per line, '#' starts a comment, lengths in mm, references by name; trailing
// name=value tokens are instance parameters. Inside the document lengths are feet.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Autodesk.Revit.DB
{
    internal partial class ModelFile
    {
        internal const double FT = 304.8;        // mm per foot, for every mm-feet conversion

        private Document m_doc;
        private string m_strFolder;
        private Dictionary<string, Wall> m_dicWall = new Dictionary<string, Wall>();

        private ModelFile(Document doc, string strFolder)
        {
            m_doc = doc;
            m_strFolder = strFolder;
        }

        /// <summary>
        /// Opens a model file: the default content of a new document plus the file's elements.
        /// </summary>
        internal static Document Read(string strPath)
        {
            string strFull = Path.GetFullPath(strPath);
            Document doc = new Document(strFull);
            ModelFile mf = new ModelFile(doc, Path.GetDirectoryName(strFull));
            mf.AddDefaults();

            string[] astrLine = File.ReadAllLines(strFull, Encoding.UTF8);
            for (int i = 0; i < astrLine.Length; i++)
            {
                List<string> lstArg;
                List<string> lstPara;
                if (!Split(astrLine[i], out lstArg, out lstPara))
                    continue;
                try
                {
                    mf.ReadLine(lstArg, lstPara);
                }
                catch (Exception ex)
                {
                    throw new InvalidDataException(strFull + ":" + (i + 1) + ": " + ex.Message, ex);
                }
            }

            if (doc.m_viewActive == null)
                doc.m_viewActive = doc.Elements.OfType<ViewPlan>().FirstOrDefault() ?? doc.Elements.OfType<View>().FirstOrDefault();
            doc.m_bLoading = false;
            return doc;
        }

        /// <summary>
        /// Loads a .rfa placeholder: "family [name] [category=OST_...]", "type name [p=v ...]",
        /// "instanceparam name string|int|double|length [default]".
        /// </summary>
        internal static bool LoadFamily(Document doc, string strPath, out Family family)
        {
            family = null;
            if (!File.Exists(strPath))
                return false;

            // The family takes the file's name, as a family loaded in Revit does, unless a family
            // line names it, and it stays in Generic Models unless that line carries category=.
            Family fam = new Family(doc);
            fam.m_strName = Path.GetFileNameWithoutExtension(strPath);
            fam.m_familyCategory = doc.Settings.Categories.get_Item(BuiltInCategory.OST_GenericModel);
            List<FamilySymbol> lstSymbol = new List<FamilySymbol>();
            foreach (string strLine in File.ReadAllLines(strPath, Encoding.UTF8))
            {
                List<string> lstArg;
                List<string> lstPara;
                if (!Split(strLine, out lstArg, out lstPara))
                    continue;
                switch (lstArg[0])
                {
                    case "family":
                        if (lstArg.Count > 1)
                            fam.m_strName = lstArg[1];
                        foreach (string strPara in lstPara.Where(p => p.StartsWith("category=")))
                            fam.m_familyCategory = doc.Settings.Categories.get_Item(ParseCategory(strPara.Substring(9)));
                        break;
                    case "type":
                        FamilySymbol fs = NewSymbol(fam, lstArg[1]);
                        ApplyParameters(fs, lstPara);
                        lstSymbol.Add(fs);
                        break;
                    case "instanceparam":
                        fam.m_lstInstancePara.Add(InstanceParameter(fam, lstArg));
                        break;
                    default:
                        throw new InvalidDataException(strPath + ": unknown line '" + lstArg[0] + "'");
                }
            }

            if (doc.Elements.OfType<Family>().Any(f => f.Name == fam.Name))
                return false;
            doc.AddElement(fam);
            foreach (FamilySymbol fs in lstSymbol)
            {
                fs.m_category = fam.FamilyCategory;
                doc.AddElement(fs);
            }
            family = fam;
            return true;
        }

        private void ReadLine(List<string> lstArg, List<string> lstPara)
        {
            Element elem = null;
            switch (lstArg[0])
            {
                case "level":         // level <name> <elevation> [structural]
                    Level level = new Level(m_doc);
                    level.m_strName = lstArg[1];
                    level.m_dElevation = Mm(lstArg[2]);
                    level.m_category = Cat(BuiltInCategory.OST_Levels);
                    level.AddParameter(BuiltInParameter.LEVEL_IS_STRUCTURAL, StorageType.Integer, lstArg.Count > 3 && lstArg[3] == "structural" ? 1 : 0);
                    elem = level;
                    break;
                case "floorplan":     // floorplan <name> <level>
                case "structplan":    // structplan <name> <level>
                    ViewFamily vf = lstArg[0] == "floorplan" ? ViewFamily.FloorPlan : ViewFamily.StructuralPlan;
                    elem = ViewPlan.Create(m_doc, FindViewFamilyType(vf).Id, FindLevel(lstArg[2]).Id);
                    elem.m_strName = lstArg[1];
                    break;
                case "view3d":        // view3d <name>
                    View3D view3d = new View3D(m_doc);
                    view3d.m_viewType = ViewType.ThreeD;
                    view3d.m_idType = FindViewFamilyType(ViewFamily.ThreeDimensional).Id;
                    elem = InitView(view3d, lstArg[1]);
                    break;
                case "family":        // family <path.rfa>, relative to the model file
                    Family fam;
                    string strRfa = Path.Combine(m_strFolder, lstArg[1].Replace('\\', Path.DirectorySeparatorChar));
                    if (!LoadFamily(m_doc, strRfa, out fam))
                        throw new InvalidDataException("cannot load family " + strRfa);
                    break;
                case "beam":          // beam <family> <type> <level> x1 y1 z1 x2 y2 z2 [xm ym zm]
                case "brace":         // brace <family> <type> <level> x1 y1 z1 x2 y2 z2
                    FamilyInstance fiBeam = Instance(lstArg[1], lstArg[2], BuiltInCategory.OST_StructuralFraming);
                    Level levelRef = FindLevel(lstArg[3]);
                    fiBeam.AddParameter(BuiltInParameter.INSTANCE_REFERENCE_LEVEL_PARAM, StorageType.ElementId, levelRef.Id);
                    fiBeam.m_location = new LocationCurve(ReadCurve(lstArg, 4, 3));
                    elem = fiBeam;
                    break;
                case "column":        // column <family> <type> <base level> <base offset> <top level> <top offset> x y [x2 y2]
                    FamilyInstance fiCol = Instance(lstArg[1], lstArg[2], BuiltInCategory.OST_StructuralColumns);
                    Level levelBase = FindLevel(lstArg[3]);
                    Level levelTop = FindLevel(lstArg[5]);
                    double dBottom = levelBase.Elevation + Mm(lstArg[4]);
                    double dTop = levelTop.Elevation + Mm(lstArg[6]);
                    fiCol.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_PARAM, StorageType.ElementId, levelBase.Id);
                    fiCol.AddParameter(BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM, StorageType.Double, Mm(lstArg[4]));
                    fiCol.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_PARAM, StorageType.ElementId, levelTop.Id);
                    fiCol.AddParameter(BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM, StorageType.Double, Mm(lstArg[6]));
                    XYZ ptBase = new XYZ(Mm(lstArg[7]), Mm(lstArg[8]), dBottom);
                    if (lstArg.Count > 10)
                        fiCol.m_location = new LocationCurve(Line.CreateBound(ptBase, new XYZ(Mm(lstArg[9]), Mm(lstArg[10]), dTop)));
                    else
                        fiCol.m_location = new LocationPoint(fiCol, ptBase, 0);
                    elem = fiCol;
                    break;
                case "wall":          // wall <mark> <type> <width> <base level> <base offset> <top level|-> <top offset|height> x1 y1 x2 y2 [xm ym]
                    elem = ReadWall(lstArg);
                    break;
                case "opening":       // opening <wall mark> x1 y1 z1 x2 y2 z2
                    Opening op = new Opening(m_doc);
                    op.m_strName = "Opening";
                    op.m_category = Cat(BuiltInCategory.OST_SWallRectOpening);
                    op.m_host = m_dicWall[lstArg[1]];
                    op.m_lstRect.Add(Point(lstArg, 2, 3));
                    op.m_lstRect.Add(Point(lstArg, 5, 3));
                    elem = op;
                    break;
                case "floor":         // floor <type> <level> <thickness> x1 y1 x2 y2 x3 y3 ...
                    Floor floor = new Floor(m_doc);
                    Level levelFloor = FindLevel(lstArg[2]);
                    floor.m_strName = lstArg[1];
                    floor.m_category = Cat(BuiltInCategory.OST_Floors);
                    floor.m_idType = SystemType(lstArg[1], BuiltInCategory.OST_Floors).Id;
                    floor.m_lstBoundary = Polygon(lstArg, 4, levelFloor.Elevation);
                    floor.AddParameter(BuiltInParameter.LEVEL_PARAM, StorageType.ElementId, levelFloor.Id);
                    floor.AddParameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM, StorageType.Double, Mm(lstArg[3]));
                    elem = floor;
                    break;
                case "directshape":   // directshape <category> <z bottom> <height> x1 y1 x2 y2 x3 y3 ...
                    DirectShape ds = new DirectShape(m_doc);
                    ds.m_category = Cat(ParseCategory(lstArg[1]));
                    ds.m_dBottom = Mm(lstArg[2]);
                    ds.m_dHeight = Mm(lstArg[3]);
                    ds.m_lstBase = Polygon(lstArg, 4, ds.m_dBottom);
                    elem = ds;
                    break;
                case "active":        // active <view name>
                    m_doc.m_viewActive = m_doc.Elements.OfType<View>().First(v => v.Name == lstArg[1]);
                    break;
                default:
                    throw new InvalidDataException("unknown line '" + lstArg[0] + "'");
            }

            if (elem == null)
                return;
            if (elem.Id == ElementId.InvalidElementId)
                m_doc.AddElement(elem);
            ApplyParameters(elem, lstPara);
        }

        private Wall ReadWall(List<string> lstArg)
        {
            Wall wall = new Wall(m_doc);
            Level levelBase = FindLevel(lstArg[4]);
            double dBaseOffset = Mm(lstArg[5]);
            Level levelTop = lstArg[6] == "-" ? null : FindLevel(lstArg[6]);
            double dTopOffset = levelTop == null ? 0 : Mm(lstArg[7]);
            double dHeight = levelTop == null ? Mm(lstArg[7]) : levelTop.Elevation + dTopOffset - levelBase.Elevation - dBaseOffset;

            wall.m_strName = lstArg[2];
            wall.m_category = Cat(BuiltInCategory.OST_Walls);
            wall.m_idType = SystemType(lstArg[2], BuiltInCategory.OST_Walls).Id;
            double dz = levelBase.Elevation + dBaseOffset;
            XYZ pt1 = new XYZ(Mm(lstArg[8]), Mm(lstArg[9]), dz);
            XYZ pt2 = new XYZ(Mm(lstArg[10]), Mm(lstArg[11]), dz);
            Curve curve = lstArg.Count > 13 ? (Curve)Arc.Create(pt1, pt2, new XYZ(Mm(lstArg[12]), Mm(lstArg[13]), dz)) : Line.CreateBound(pt1, pt2);
            wall.m_location = new LocationCurve(curve);

            wall.AddParameter(BuiltInParameter.WALL_BASE_CONSTRAINT, StorageType.ElementId, levelBase.Id);
            wall.AddParameter(BuiltInParameter.WALL_BASE_OFFSET, StorageType.Double, dBaseOffset);
            wall.AddParameter(BuiltInParameter.WALL_HEIGHT_TYPE, StorageType.ElementId, levelTop == null ? ElementId.InvalidElementId : levelTop.Id);
            wall.AddParameter(BuiltInParameter.WALL_TOP_OFFSET, StorageType.Double, dTopOffset);
            wall.AddParameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM, StorageType.Double, dHeight);
            m_dicWall[lstArg[1]] = wall;
            return wall;
        }

        /// <summary>
        /// What a new document holds: the view types, a text type, a filled region type, a dimension
        /// type and (from Categories) the line styles.
        /// </summary>
        private void AddDefaults()
        {
            AddViewFamilyType(ViewFamily.FloorPlan, "Floor Plan");
            AddViewFamilyType(ViewFamily.StructuralPlan, "Structural Plan");
            AddViewFamilyType(ViewFamily.ThreeDimensional, "3D View");

            TextNoteType tnt = new TextNoteType(m_doc);
            tnt.m_strName = "3.5mm";
            tnt.m_category = Cat(BuiltInCategory.OST_TextNotes);
            tnt.AddParameter(BuiltInParameter.TEXT_SIZE, StorageType.Double, 3.5 / FT);
            tnt.AddParameter(BuiltInParameter.TEXT_FONT, StorageType.String, "Arial");
            tnt.AddParameter(BuiltInParameter.TEXT_WIDTH_SCALE, StorageType.Double, 1.0);
            tnt.AddParameter(BuiltInParameter.TEXT_STYLE_BOLD, StorageType.Integer, 0);
            tnt.AddParameter(BuiltInParameter.TEXT_STYLE_UNDERLINE, StorageType.Integer, 0);
            tnt.AddParameter(BuiltInParameter.TEXT_BACKGROUND, StorageType.Integer, 1);
            m_doc.AddElement(tnt);
            AddRegionAndDimensionTypes();
        }

        private void AddViewFamilyType(ViewFamily vf, string strName)
        {
            ViewFamilyType vft = new ViewFamilyType(m_doc);
            vft.m_strName = strName;
            vft.m_viewFamily = vf;
            m_doc.AddElement(vft);
        }

        private ViewFamilyType FindViewFamilyType(ViewFamily vf)
        {
            return m_doc.Elements.OfType<ViewFamilyType>().First(t => t.ViewFamily == vf);
        }

        private View InitView(View view, string strName)
        {
            view.m_strName = strName;
            view.m_category = Cat(BuiltInCategory.OST_Views);
            return view;
        }

        // A system type (wall or floor type) by name, created on first use.
        private ElementType SystemType(string strName, BuiltInCategory bic)
        {
            ElementType type = m_doc.Elements.OfType<ElementType>().FirstOrDefault(t => t.Name == strName && t.Category != null && t.Category.Id.IntegerValue == (int)bic);
            if (type != null)
                return type;
            type = new ElementType(m_doc);
            type.m_strName = strName;
            type.m_category = Cat(bic);
            m_doc.AddElement(type);
            return type;
        }

        // An instance of family:type; the family and the type are created when not loaded.
        private FamilyInstance Instance(string strFamily, string strType, BuiltInCategory bic)
        {
            Family fam = m_doc.Elements.OfType<Family>().FirstOrDefault(f => f.Name == strFamily);
            if (fam == null)
            {
                fam = new Family(m_doc);
                fam.m_strName = strFamily;
                fam.m_familyCategory = Cat(bic);
                m_doc.AddElement(fam);
            }
            FamilySymbol fs = m_doc.Elements.OfType<FamilySymbol>().FirstOrDefault(s => s.Family == fam && s.Name == strType);
            if (fs == null)
            {
                fs = NewSymbol(fam, strType);
                fs.m_category = fam.FamilyCategory;
                m_doc.AddElement(fs);
            }
            fs.m_bActive = true;
            return FamilyInstance.Create(fs);
        }

        private static FamilySymbol NewSymbol(Family fam, string strName)
        {
            FamilySymbol fs = new FamilySymbol(fam.Document);
            fs.m_strName = strName;
            fs.m_family = fam;
            return fs;
        }

        // instanceparam <name> string|int|double|length [default]
        private static Parameter InstanceParameter(Family fam, List<string> lstArg)
        {
            string strDefault = lstArg.Count > 3 ? lstArg[3] : null;
            switch (lstArg[2])
            {
                case "string":
                    return new Parameter(fam, lstArg[1], StorageType.String, BuiltInParameter.INVALID, strDefault ?? "", false);
                case "int":
                    return new Parameter(fam, lstArg[1], StorageType.Integer, BuiltInParameter.INVALID, strDefault == null ? 0 : int.Parse(strDefault, CultureInfo.InvariantCulture), false);
                case "double":
                    return new Parameter(fam, lstArg[1], StorageType.Double, BuiltInParameter.INVALID, strDefault == null ? 0.0 : Number(strDefault), false);
                case "length":
                    return new Parameter(fam, lstArg[1], StorageType.Double, BuiltInParameter.INVALID, strDefault == null ? 0.0 : Mm(strDefault), true);
            }
            throw new InvalidDataException("unknown parameter storage '" + lstArg[2] + "'");
        }

        /// <summary>
        /// name=value tokens: an existing parameter takes the value in its own storage (lengths in
        /// mm, ids by element name); a new one is int, double or string by the value's form.
        /// </summary>
        private static void ApplyParameters(Element elem, List<string> lstPara)
        {
            foreach (string strPara in lstPara)
            {
                int nEq = strPara.IndexOf('=');
                string strName = strPara.Substring(0, nEq);
                string strValue = strPara.Substring(nEq + 1);
                Parameter para = elem.LookupParameter(strName);
                if (para == null)
                {
                    int nValue;
                    double dValue;
                    if (int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
                        elem.AddParameter(strName, StorageType.Integer, nValue, false);
                    else if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
                        elem.AddParameter(strName, StorageType.Double, dValue, false);
                    else
                        elem.AddParameter(strName, StorageType.String, strValue, false);
                    continue;
                }
                switch (para.StorageType)
                {
                    case StorageType.String:
                        para.Store(strValue);
                        break;
                    case StorageType.Integer:
                        para.Store(int.Parse(strValue, CultureInfo.InvariantCulture));
                        break;
                    case StorageType.Double:
                        para.Store(para.IsLength ? Mm(strValue) : Number(strValue));
                        break;
                    case StorageType.ElementId:
                        para.Store(elem.Document.Elements.First(e => e.Name == strValue).Id);
                        break;
                }
            }
        }

        private Level FindLevel(string strName)
        {
            Level level = m_doc.Elements.OfType<Level>().FirstOrDefault(l => l.Name == strName);
            if (level == null)
                throw new InvalidDataException("no level '" + strName + "'");
            return level;
        }

        private Category Cat(BuiltInCategory bic)
        {
            return m_doc.Settings.Categories.get_Item(bic);
        }

        private static BuiltInCategory ParseCategory(string str)
        {
            return (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), str);
        }

        private static XYZ Point(List<string> lstArg, int nStart, int nDim)
        {
            return new XYZ(Mm(lstArg[nStart]), Mm(lstArg[nStart + 1]), nDim == 3 ? Mm(lstArg[nStart + 2]) : 0);
        }

        // A line from two points, or an arc when a third (mid) point follows.
        private static Curve ReadCurve(List<string> lstArg, int nStart, int nDim)
        {
            XYZ pt1 = Point(lstArg, nStart, nDim);
            XYZ pt2 = Point(lstArg, nStart + nDim, nDim);
            if (lstArg.Count >= nStart + 3 * nDim)
                return Arc.Create(pt1, pt2, Point(lstArg, nStart + 2 * nDim, nDim));
            return Line.CreateBound(pt1, pt2);
        }

        private static List<XYZ> Polygon(List<string> lstArg, int nStart, double dz)
        {
            List<XYZ> lstPt = new List<XYZ>();
            for (int i = nStart; i + 1 < lstArg.Count; i += 2)
                lstPt.Add(new XYZ(Mm(lstArg[i]), Mm(lstArg[i + 1]), dz));
            return lstPt;
        }

        private static double Number(string str)
        {
            return double.Parse(str, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static double Mm(string str)
        {
            return Number(str) / FT;
        }

        /// <summary>
        /// Splits a line into words ("..." groups spaces) and name=value tokens; '#' outside quotes
        /// starts a comment. False for a blank or comment line.
        /// </summary>
        private static bool Split(string strLine, out List<string> lstArg, out List<string> lstPara)
        {
            lstArg = new List<string>();
            lstPara = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool bQuote = false;
            bool bToken = false;
            bool bEq = false;
            foreach (char ch in strLine + " ")
            {
                if (ch == '"')
                {
                    bQuote = !bQuote;
                    bToken = true;
                }
                else if (!bQuote && ch == '#')
                {
                    break;
                }
                else if (!bQuote && char.IsWhiteSpace(ch))
                {
                    if (bToken)
                        (bEq ? lstPara : lstArg).Add(sb.ToString());
                    sb.Clear();
                    bToken = false;
                    bEq = false;
                }
                else
                {
                    if (!bQuote && ch == '=' && bToken)
                        bEq = true;
                    sb.Append(ch);
                    bToken = true;
                }
            }
            if (bToken)
                (bEq ? lstPara : lstArg).Add(sb.ToString());
            return lstArg.Count > 0;
        }
    }
}
