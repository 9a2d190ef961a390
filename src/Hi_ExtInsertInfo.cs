/*
 * Thirteen Revit commands that each open the same Hi_DlgInsertPreInfo dialog with a different
 * m_Type code. Each PlugIn wraps the base's m_commandData in Hi_TCommandData, builds the dialog
 * from it, sets m_Type, then shows the dialog modally. The six PreInfo commands use codes 0 to 5
 * and the seven RebarInfo commands use 6 to 12. Unlike the drawing commands, none of them
 * overrides IsCorrect or checks the active view.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;

namespace RevitTemplete
{
    /// <summary>
    /// TransactionMode.Manual means Revit opens no transaction for the command, so any model change
    /// made through the dialog must start its own. Codes 0 through 12 are each used exactly once in
    /// this file. Reusing a code gives a second command the same dialog setup as an existing one.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertPreInfoBeam : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            // m_Type is set between construction and ShowDialog, so the constructor only sees
            // cmdData and cannot read the code. Setting it after the modal ShowDialog call would
            // take effect only once the dialog had closed.
            frm.m_Type = 0;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertPreInfoColumn : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 1;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertPreInfoBrace : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 2;
            frm.ShowDialog();
        }
    }
    /// <summary>
    /// This WallBeam PreInfo command uses 3 while Hi_ExtInsertRebarInfoWallBeam uses 9, so the
    /// element in a class name does not determine its code on its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertPreInfoWallBeam : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 3;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertPreInfoWallColumn : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 4;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertPreInfoSlab : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 5;
            frm.ShowDialog();
        }
    }
    /// <summary>
    /// First of the RebarInfo commands. Its code, 6, continues from where the PreInfo commands
    /// stopped at 5.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoColumn : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 6;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoBeam : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 7;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoWallBody : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 8;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoWallBeam : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 9;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoEdgeM : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 10;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoEdgeColumn : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 11;
            frm.ShowDialog();
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtInsertRebarInfoSlab : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);

            Hi_DlgInsertPreInfo frm = new Hi_DlgInsertPreInfo(cmdData);
            frm.m_Type = 12;
            frm.ShowDialog();
        }
    }
}
