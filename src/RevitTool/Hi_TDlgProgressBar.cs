/*
 * Builds a fixed-size progress window, centred on screen, with a caption above a 0..100 bar. The
 * caller shows the window and calls SetValue as its work advances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RevitTool
{
    /// <summary>
    /// Modeless progress window.
    /// </summary>
    public class Hi_TDlgProgressBar : Form
    {
        private ProgressBar m_pbValue = new ProgressBar();
        private Label m_lblCaption = new Label();

        public Hi_TDlgProgressBar()
        {
            m_lblCaption.SetBounds(12, 10, 296, 20);
            m_pbValue.SetBounds(12, 34, 296, 22);
            m_pbValue.Minimum = 0;
            m_pbValue.Maximum = 100;
            this.Controls.Add(m_lblCaption);
            this.Controls.Add(m_pbValue);
            this.ClientSize = new Size(320, 68);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // With no control box, the user cannot close the window while work runs.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "进度";
        }
        /// <summary>
        /// Shows nPercent (clamped to 0..100) and strCaption, and lets the window repaint.
        /// </summary>
        public void SetValue(int nPercent, string strCaption)
        {
            // The value is clamped because ProgressBar throws when Value falls outside
            // Minimum..Maximum. For example, 120 shows as 100.
            m_pbValue.Value = Math.Max(0, Math.Min(100, nPercent));
            m_lblCaption.Text = strCaption;
            // DoEvents processes pending messages so that the window repaints while the caller's
            // work keeps the same thread busy.
            Application.DoEvents();
        }
    }
}
