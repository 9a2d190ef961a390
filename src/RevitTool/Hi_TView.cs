using System;
using System.Collections.Generic;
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

        public static List<ViewPlan> ReturnViewPlanList(Document doc)
        {
            throw new NotImplementedException("#4");
        }

        public static View FindViewByName(Document doc, string strName)
        {
            throw new NotImplementedException("#4");
        }

        public static ViewFamilyType CreateViewFamilyType(Document doc, string strName, ViewFamily vFamily)
        {
            throw new NotImplementedException("#4");
        }

        public static ViewPlan CreateViewFamily(Document doc, string strName, ViewFamilyType vFamilyType, Level level)
        {
            throw new NotImplementedException("#4");
        }
    }
}
