using System.Drawing;
using System.Windows.Forms;

namespace RevitTemplete
{
    /// <summary>
    /// Tells how to export YJK's graphic calculation results for the calculation underlays.
    /// </summary>
    public class Hi_DlgCalcInfoTip : Form
    {
        public Hi_DlgCalcInfoTip()
        {
            TextBox tbx_Tip = new TextBox();
            tbx_Tip.Name = "tbx_Tip";
            tbx_Tip.Multiline = true;
            tbx_Tip.ReadOnly = true;
            tbx_Tip.SetBounds(12, 12, 376, 150);
            tbx_Tip.Text = "1. 在YJK软件的“设计结果”模块中，将图形结果导出为.dwy文件。\r\n" +
                          "2. 导出到.yjk工程文件所在目录下的“设计结果”文件夹中，每个楼层一个文件，" +
                          "文件名为：结果名称+楼层号.dwy（例如：配筋率3.dwy；“配筋”为wpj3.dwy）。\r\n" +
                          "3. 再使用计算结果衬图命令生成衬图。";
            Button btn_Close = new Button();
            btn_Close.Name = "btn_Close";
            btn_Close.Text = "关闭";
            btn_Close.SetBounds(313, 172, 75, 25);
            btn_Close.DialogResult = DialogResult.Cancel;
            this.Controls.Add(tbx_Tip);
            this.Controls.Add(btn_Close);
            this.CancelButton = btn_Close;
            this.ClientSize = new Size(400, 208);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "如何导出数据";
        }
    }
}
