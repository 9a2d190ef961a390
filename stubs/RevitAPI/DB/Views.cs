// Part of the Revit stand-in (stubs/RevitAPI): creating plan views of Autodesk.Revit.DB.
using System;

namespace Autodesk.Revit.DB
{
    public partial class ViewPlan
    {
        /// <summary>
        /// A new plan view of the view type (floor or structural plan) on the level,
        /// named after the level.
        /// </summary>
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            ViewFamilyType vft = document.GetElement(viewFamilyTypeId) as ViewFamilyType;
            Level level = document.GetElement(levelId) as Level;
            if (vft == null || level == null)
                throw new ArgumentException("viewFamilyTypeId or levelId is not valid.");
            ViewPlan plan = new ViewPlan(document);
            switch (vft.ViewFamily)
            {
                case ViewFamily.FloorPlan:
                    plan.m_viewType = ViewType.FloorPlan;
                    break;
                case ViewFamily.StructuralPlan:
                    plan.m_viewType = ViewType.EngineeringPlan;
                    break;
                default:
                    throw new ArgumentException("The view type is not a plan view type.");
            }
            plan.m_level = level;
            plan.m_idType = viewFamilyTypeId;
            plan.m_strName = level.Name;
            plan.m_category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Views);
            document.AddElement(plan);
            return plan;
        }
    }
}
