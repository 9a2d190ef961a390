/*
 * Five Revit commands built on Hi_ExtApplication for plan drawings. Four of them wrap the base's
 * m_commandData in Hi_TCommandData and stop unless Hi_TView.IsViewPlan accepts the document. They
 * then create a Hi_OperaDrawingDwy and open Hi_DlgDrawingDwy modally with a kind index from 0 to
 * 3. The fifth, Hi_ExtDelDrawing, calls DeleteDraw on the same operations type for each of those
 * four indexes. Every class overrides IsCorrect to return Hi_TSystem.IsCorrectLSB on the base's
 * m_Doc.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RevitTool;

namespace RevitTemplete
{
    /// <summary>
    /// Uses kind index 0, and the column, wall and slab commands below use 1, 2 and 3. These match
    /// the DeleteDraw calls in Hi_ExtDelDrawing, so a new kind needs its index in both places.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtDrawingBeam : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            // When this check fails, the command returns before any operations object or dialog is
            // created, so nothing is drawn.
            if (!Hi_TView.IsViewPlan(cmdData.Doc, true)) return;
            Hi_OperaDrawingDwy opera = new Hi_OperaDrawingDwy(cmdData);
            Hi_DlgDrawingDwy frm = new Hi_DlgDrawingDwy(0, opera);
            frm.ShowDialog();
        }
        /// <summary>
        /// The result comes straight from Hi_TSystem.IsCorrectLSB for m_Doc, the document held by
        /// the base class.
        /// </summary>
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// 实现生成柱平法施工图
    /// </summary>

    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtDrawingColumn : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            if (!Hi_TView.IsViewPlan(cmdData.Doc, true)) return;
            Hi_OperaDrawingDwy opera = new Hi_OperaDrawingDwy(cmdData);
            Hi_DlgDrawingDwy frm = new Hi_DlgDrawingDwy(1, opera);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// 实现生成剪力墙平法施工图
    /// </summary>

    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtDrawingWall : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            if (!Hi_TView.IsViewPlan(cmdData.Doc, true)) return;
            Hi_OperaDrawingDwy opera = new Hi_OperaDrawingDwy(cmdData);
            Hi_DlgDrawingDwy frm = new Hi_DlgDrawingDwy(2, opera);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// 实现生成板平法施工图
    /// </summary>

    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtDrawingSlab : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            if (!Hi_TView.IsViewPlan(cmdData.Doc, true)) return;
            Hi_OperaDrawingDwy opera = new Hi_OperaDrawingDwy(cmdData);
            Hi_DlgDrawingDwy frm = new Hi_DlgDrawingDwy(3, opera);
            frm.ShowDialog();
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    /// <summary>
    /// 实现删除平法施工图内容
    /// </summary>

    [Transaction(TransactionMode.Manual)]
    public class Hi_ExtDelDrawing : Hi_ExtApplication
    {
        public override void PlugIn()
        {
            // Unlike the drawing commands, this one makes no plan-view check, so deletion runs
            // from whatever view is active.
            Hi_TCommandData cmdData = new Hi_TCommandData(m_commandData);
            Hi_OperaDrawingDwy opera = new Hi_OperaDrawingDwy(cmdData);
            // Sums the four DeleteDraw results. For example, returns of 0, 2, 0 and 1 give 3 and
            // show the message, while four zeros show nothing.
            int iResult = 0;
            iResult += opera.DeleteDraw(0);
            iResult += opera.DeleteDraw(1);
            iResult += opera.DeleteDraw(2);
            iResult += opera.DeleteDraw(3);
            if (iResult != 0)
            {
                System.Windows.Forms.MessageBox.Show("删除完毕!");
            }
        }
        public override bool IsCorrect()
        {
            return Hi_TSystem.IsCorrectLSB(m_Doc);
        }
    }
    
}
