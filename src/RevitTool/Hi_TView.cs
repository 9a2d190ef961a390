using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace RevitTool
{
    /// <summary>
    /// Finding and creating views.
    /// </summary>
    public static class Hi_TView
    {
        /// <summary>
        /// True when the active view is a plan view; bTip tells the user when it is not.
        /// </summary>
        public static bool IsViewPlan(Document doc, bool bTip)
        {
            bool bPlan = doc.ActiveView is ViewPlan;
            if (!bPlan && bTip)
            {
                System.Windows.Forms.MessageBox.Show("请切换到平面视图!");
            }
            return bPlan;
        }

        //文档中的全部平面视图
        public static List<ViewPlan> ReturnViewPlanList(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(ViewPlan)).Cast<ViewPlan>().ToList();
        }

        //按名称查找视图，没有时为null
        public static View FindViewByName(Document doc, string strName)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>()
                .FirstOrDefault(v => v.Name == strName);
        }

        /// <summary>
        /// The view type of that family and name; when missing, a copy of the family's first type
        /// under that name. Needs an open transaction.
        /// </summary>
        public static ViewFamilyType CreateViewFamilyType(Document doc, string strName, ViewFamily vFamily)
        {
            List<ViewFamilyType> lstType = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType))
                .Cast<ViewFamilyType>().Where(t => t.ViewFamily == vFamily).ToList();
            return Hi_TDwBase.FindOrDuplicateType(lstType, strName);
        }

        /// <summary>
        /// A new plan view of that type on the level, named strName. Needs an open transaction.
        /// </summary>
        public static ViewPlan CreateViewFamily(Document doc, string strName, ViewFamilyType vFamilyType, Level level)
        {
            ViewPlan view = ViewPlan.Create(doc, vFamilyType.Id, level.Id);
            view.Name = strName;
            return view;
        }
    }
}
