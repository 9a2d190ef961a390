/*
 * Runs the floor table command by showing a modal dialog built on the wrapped command data. Only
 * when that dialog closes with OK is the floor table drawn, using a drawer built on the same
 * command data.
 */
using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;


namespace RevitTemplete
{
    //楼层表
    [TransactionAttribute(TransactionMode.Manual)]
    public class Hi_FloorTable : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            //生成表格
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            Hi_DlgFloorTable dlgFloorTable = new Hi_DlgFloorTable(tCmd);
            
            if (DialogResult.OK == dlgFloorTable.ShowDialog())
            {
                Hi_FloorTableDraw fltDraw = new Hi_FloorTableDraw(tCmd);
                fltDraw.DrawFloorTable();
            }
            // The dialog is disposed whether it closed with OK or not, and only after any drawing
            // has finished.
            dlgFloorTable.Dispose();
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
}
