/*
 * A small fixed-size notice form with one label filling it, centred on screen. It has no close box
 * and no taskbar entry, so the code that shows it must also close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RevitTool
{
    /// <summary>
    /// Modeless notice shown while data is read.
    /// </summary>
    public class Hi_TDlgWaiting : Form
    {
        public Hi_TDlgWaiting()
        {
            Label lbl = new Label();
            lbl.Text = "正在读取数据，请稍候...";
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lbl);
            this.ClientSize = new Size(260, 70);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
        }
    }
}
