/*
 * Eight Revit commands that drive Hi_DlgCalcInfoLiner, which is built from the active document and
 * an integer code. Seven of them each pass one code from 20 through 26 and open the dialog
 * modally. The eighth, Hi_ExtLinerDelPJ, passes 0 and never shows the dialog, calling
 * DeleteLinerDraw on it instead. The seven dialog commands override IsCorrect with
 * Hi_TSystem.IsCorrectLSB on m_Doc, but the delete command does not.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;  
using RevitTool;

namespace RevitTemplete
{
    /// <summary>
    /// Codes rise from 20 in file order, from QWDYS at 20 through DCZD at 26, so a new command
    /// needs a code not yet taken.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerQWDYS : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            // Only cmdData.Doc reaches this dialog, not the whole Hi_TCommandData that the
            // insert-info dialog receives.
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 20);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerSXGJWY : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 21);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerLWJ : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 22);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerLJL : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 23);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerZTNL : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 24);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerZBNL : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 25);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerDCZD : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 26);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Without an IsCorrect override, the delete runs under whatever the base class IsCorrect
    /// returns.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerDelPJ : Hi_ExtApplication
    {
        /// <summary>
        /// The dialog object serves only as the holder of DeleteLinerDraw: it gets code 0,
        /// ShowDialog is never called, and the form is never displayed.
        /// </summary>
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_DlgCalcInfoLiner frm = new Hi_DlgCalcInfoLiner(cmdData.Doc, 0);
            frm.DeleteLinerDraw();
        }
    }
}
