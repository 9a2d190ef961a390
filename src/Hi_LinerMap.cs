/*
 * Defines the liner-map commands, each a manual-transaction extension whose PlugIn first checks
 * with IsViewPlan that the document is in a plan view and returns without doing anything more when
 * it is not. Hi_LinerMap builds a parameter object, a drawer and a dialog, and draws into the
 * active view on OK. Hi_DeleteLinerMap builds a drawer from the command data alone and calls
 * DelActivePic. The other four commands open the same calculation-info dialog and differ only in
 * the mode number, 0 to 3, that they pass. Every command's IsCorrect defers to IsCorrectLSB on the
 * document.
 */
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

namespace RevitTemplete
{
    //图框线映射图元

    [TransactionAttribute(TransactionMode.Manual)]
    public class Hi_LinerMap : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            if (!RevitTool.Hi_TView.IsViewPlan(tCmd.Doc, true))
            {
                return;
            }

            // The parameter object, drawer and dialog are built in this order because each
            // constructor takes the ones before it, and the dialog receives both the parameter
            // object and the drawer.
            Hi_LinerMapPara linePara = new Hi_LinerMapPara();
            Hi_LinerMapDraw lineDrw = new Hi_LinerMapDraw(tCmd, linePara);
            Hi_DlgLinerMap dlgDrw = new Hi_DlgLinerMap(linePara, lineDrw);

            // Drawing runs only on OK, and it goes into the active view that passed the plan-view
            // check above.
            if (DialogResult.OK == dlgDrw.ShowDialog())
            {
                lineDrw.DrawLinerPic(tCmd.Doc.ActiveView);
            }
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    //删除已绘制的图框线布图
    [TransactionAttribute(TransactionMode.Manual)]
    public class Hi_DeleteLinerMap : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            if (!RevitTool.Hi_TView.IsViewPlan(tCmd.Doc, true))
            {
                return;
            }

            // This drawer is built from the command data alone, with no parameter object and no
            // dialog, and deletion acts on whatever DelActivePic finds in the active view.
            Hi_LinerMapDraw lineDrw = new Hi_LinerMapDraw(tCmd);
            lineDrw.DelActivePic();
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class Hi_ExtLinerPJ : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            if (!RevitTool.Hi_TView.IsViewPlan(tCmd.Doc, true))
            {
                return;
            }

            // Mode 0 is passed here. The three commands below are identical except that they pass
            // 1, 2 and 3, and none of them uses the dialog's result.
            Hi_DlgCalcInfoLiner dlgLine = new Hi_DlgCalcInfoLiner(tCmd.Doc,0);
            dlgLine.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    [TransactionAttribute(TransactionMode.Manual)]
   
    public class Hi_ExtLinerPJL : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            if (!RevitTool.Hi_TView.IsViewPlan(tCmd.Doc, true))
            {
                return;
            }

            Hi_DlgCalcInfoLiner dlgLine = new Hi_DlgCalcInfoLiner(tCmd.Doc, 1);
            dlgLine.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class Hi_ExtLinerLZJBL : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            if (!RevitTool.Hi_TView.IsViewPlan(tCmd.Doc, true))
            {
                return;
            }
            Hi_DlgCalcInfoLiner dlgLine = new Hi_DlgCalcInfoLiner(tCmd.Doc, 2);
            dlgLine.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class Hi_ExtLinerLGJBL : RevitTool.Hi_ExtApplication
    {
        public override void PlugIn()
        {
            RevitTool.Hi_TCommandData tCmd = new RevitTool.Hi_TCommandData(m_commandData);
            if (!RevitTool.Hi_TView.IsViewPlan(tCmd.Doc, true))
            {
                return;
            }
            Hi_DlgCalcInfoLiner dlgLine = new Hi_DlgCalcInfoLiner(tCmd.Doc, 3);
            dlgLine.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return RevitTool.Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
}
