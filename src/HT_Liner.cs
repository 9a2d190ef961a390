/*
 * Defines sixteen Revit commands that differ only in the integer code they pass to
 * Hi_DlgCalcInfoLiner, from 4 for Hi_ExtLinerQMWHZ up to 19 for Hi_ExtLinerZCXB. Each overrides
 * PlugIn and IsCorrect from RevitTool.Hi_ExtApplication. PlugIn wraps the inherited m_commandData
 * in Hi_TCommandData, takes its Doc, and opens the dialog modally with that document and the
 * command's code. IsCorrect forwards the inherited m_Doc to Hi_TSystem.IsCorrectLSB. The five
 * commands with codes 4 to 8 first require Hi_TView.IsViewPlan to return true for the document,
 * while the eleven with codes 9 to 19 open the dialog without that check.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using RevitTool;
using System.Windows.Forms;
namespace RevitTemplete
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around the command, so any model
    /// change made from the dialog has to start and commit its own transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerQMWHZ : RevitTool.Hi_ExtApplication
    {
        /// <summary>
        /// The code 4 given to the dialog is the only thing separating this command from the next
        /// four, so two commands given the same code would behave identically.
        /// </summary>
        public override void PlugIn()
        {
            // The wrapper is built fresh on every invocation from the inherited command data, and
            // its Doc feeds both the view check and the dialog.
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            // Any result other than true ends the command before a dialog is created.
            if (Hi_TView.IsViewPlan(cd.Doc, true) != true)
                return;
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 4);
            // ShowDialog blocks until the dialog closes, and its result is discarded, so PlugIn
            // returns the same way however the dialog was closed.
            f.ShowDialog();
        }

        /// <summary>
        /// Reads the inherited m_Doc rather than cd.Doc and returns whatever IsCorrectLSB gives;
        /// every command in this namespace uses this same body.
        /// </summary>
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// Same shape as the command above, passing code 5 behind the same plan-view guard.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerBYGJ : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            if (Hi_TView.IsViewPlan(cd.Doc, true) != true)
                return;
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 5);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// Same shape, passing code 6 behind the plan-view guard.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerPLYS : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            if (Hi_TView.IsViewPlan(cd.Doc, true) != true)
                return;
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 6);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// Same shape, passing code 7 behind the plan-view guard.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerLWJBL : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            if (Hi_TView.IsViewPlan(cd.Doc, true) != true)
                return;
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 7);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// Passes code 8 and is the last command here with the plan-view guard.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerLJLBL : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            if (Hi_TView.IsViewPlan(cd.Doc, true) != true)
                return;
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 8);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// From this command on, the Hi_TView.IsViewPlan check is absent, so the dialog opens whatever
    /// that check would have returned.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerGJBH : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            // Code 9 is the only difference between this command and the ten after it.
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 9);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// Unguarded command passing code 10.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerZLBH : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 10);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    /// <summary>
    /// Unguarded command passing code 11.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerJDBH : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 11);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 12.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerGJSX : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 12);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 13.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerZYB : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 13);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 14.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerQZHZYB : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 14);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 15.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerJKB : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 15);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 16.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerJYB : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 16);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 17.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerLTXND : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 17);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 18.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerZCQ : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 18);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// Unguarded command passing code 19, the highest code used in this namespace.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtLinerZCXB : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cd = new Hi_TCommandData(this.m_commandData);
            Hi_DlgCalcInfoLiner f
                = new Hi_DlgCalcInfoLiner(cd.Doc, 19);
            f.ShowDialog();
        }

        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

}
