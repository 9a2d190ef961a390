using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RevitTemplete
{
    partial class Hi_DlgLinerMap
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never creates it, so this check is
            // needed. disposing is false when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on both paths so the form's child controls are released.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbx_DwyPath = new System.Windows.Forms.TextBox();
            this.btn_LoadDwy = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SelRev = new System.Windows.Forms.Button();
            this.btn_SelAll = new System.Windows.Forms.Button();
            this.dgv_SelectLay = new System.Windows.Forms.DataGridView();
            this.SelectLay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_OK = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbx_ControlRatio = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbx_InsertY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbx_InsertX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tbx_IndentifyDraw = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chk_SelDim = new System.Windows.Forms.CheckBox();
            this.chk_SelFill = new System.Windows.Forms.CheckBox();
            this.chk_SelMutiText = new System.Windows.Forms.CheckBox();
            this.chk_SelText = new System.Windows.Forms.CheckBox();
            this.chk_SelPolyCurve = new System.Windows.Forms.CheckBox();
            this.chk_SelCurve = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SelectLay)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "图形文件路径(DWY文件):";
            // 
            // tbx_DwyPath
            // 
            this.tbx_DwyPath.Location = new System.Drawing.Point(157, 22);
            this.tbx_DwyPath.Name = "tbx_DwyPath";
            this.tbx_DwyPath.ReadOnly = true;
            this.tbx_DwyPath.Size = new System.Drawing.Size(341, 21);
            this.tbx_DwyPath.TabIndex = 1;
            // 
            // btn_LoadDwy
            // 
            this.btn_LoadDwy.Location = new System.Drawing.Point(507, 20);
            this.btn_LoadDwy.Name = "btn_LoadDwy";
            this.btn_LoadDwy.Size = new System.Drawing.Size(60, 23);
            this.btn_LoadDwy.TabIndex = 2;
            this.btn_LoadDwy.Text = "加载";
            this.btn_LoadDwy.UseVisualStyleBackColor = true;
            this.btn_LoadDwy.Click += new System.EventHandler(this.btn_LoadDwy_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_SelRev);
            this.groupBox1.Controls.Add(this.btn_SelAll);
            this.groupBox1.Controls.Add(this.dgv_SelectLay);
            this.groupBox1.Location = new System.Drawing.Point(12, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(373, 389);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图层列表";
            // 
            // btn_SelRev
            // 
            this.btn_SelRev.Location = new System.Drawing.Point(63, 360);
            this.btn_SelRev.Name = "btn_SelRev";
            this.btn_SelRev.Size = new System.Drawing.Size(52, 23);
            this.btn_SelRev.TabIndex = 2;
            this.btn_SelRev.Text = "反选";
            this.btn_SelRev.UseVisualStyleBackColor = true;
            this.btn_SelRev.Click += new System.EventHandler(this.btn_SelRev_Click);
            // 
            // btn_SelAll
            // 
            this.btn_SelAll.Location = new System.Drawing.Point(5, 360);
            this.btn_SelAll.Name = "btn_SelAll";
            this.btn_SelAll.Size = new System.Drawing.Size(52, 23);
            this.btn_SelAll.TabIndex = 1;
            this.btn_SelAll.Text = "全选";
            this.btn_SelAll.UseVisualStyleBackColor = true;
            this.btn_SelAll.Click += new System.EventHandler(this.btn_SelAll_Click);
            // 
            // dgv_SelectLay
            // 
            this.dgv_SelectLay.AllowUserToAddRows = false;
            this.dgv_SelectLay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_SelectLay.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_SelectLay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SelectLay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectLay,
            this.LayName});
            this.dgv_SelectLay.Location = new System.Drawing.Point(6, 20);
            this.dgv_SelectLay.Name = "dgv_SelectLay";
            this.dgv_SelectLay.RowHeadersVisible = false;
            this.dgv_SelectLay.RowTemplate.Height = 23;
            this.dgv_SelectLay.Size = new System.Drawing.Size(360, 334);
            this.dgv_SelectLay.TabIndex = 0;
            // 
            // SelectLay
            // 
            this.SelectLay.FillWeight = 50.76142F;
            this.SelectLay.HeaderText = "捕捉状态";
            this.SelectLay.Name = "SelectLay";
            // 
            // LayName
            // 
            this.LayName.FillWeight = 149.2386F;
            this.LayName.HeaderText = "图层名称";
            this.LayName.Name = "LayName";
            this.LayName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.LayName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(438, 461);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确认";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // button5
            // 
            this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button5.Location = new System.Drawing.Point(519, 461);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 5;
            this.button5.Text = "取消";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_LoadDwy);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tbx_DwyPath);
            this.groupBox2.Location = new System.Drawing.Point(12, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(582, 56);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "路径加载";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Location = new System.Drawing.Point(391, 162);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(203, 169);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "衬图参数";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tbx_ControlRatio);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Location = new System.Drawing.Point(6, 108);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(191, 54);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "图形控制参数";
            // 
            // tbx_ControlRatio
            // 
            this.tbx_ControlRatio.Location = new System.Drawing.Point(71, 22);
            this.tbx_ControlRatio.Name = "tbx_ControlRatio";
            this.tbx_ControlRatio.Size = new System.Drawing.Size(42, 21);
            this.tbx_ControlRatio.TabIndex = 1;
            this.tbx_ControlRatio.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "比例: 1：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbx_InsertY);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.tbx_InsertX);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new System.Drawing.Point(6, 21);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(191, 81);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "插入原点坐标";
            // 
            // tbx_InsertY
            // 
            this.tbx_InsertY.Location = new System.Drawing.Point(38, 48);
            this.tbx_InsertY.Name = "tbx_InsertY";
            this.tbx_InsertY.Size = new System.Drawing.Size(120, 21);
            this.tbx_InsertY.TabIndex = 3;
            this.tbx_InsertY.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y:";
            // 
            // tbx_InsertX
            // 
            this.tbx_InsertX.Location = new System.Drawing.Point(38, 22);
            this.tbx_InsertX.Name = "tbx_InsertX";
            this.tbx_InsertX.Size = new System.Drawing.Size(120, 21);
            this.tbx_InsertX.TabIndex = 1;
            this.tbx_InsertX.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "X:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tbx_IndentifyDraw);
            this.groupBox6.Location = new System.Drawing.Point(391, 337);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(203, 103);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "图形识别";
            // 
            // tbx_IndentifyDraw
            // 
            this.tbx_IndentifyDraw.Location = new System.Drawing.Point(6, 20);
            this.tbx_IndentifyDraw.Multiline = true;
            this.tbx_IndentifyDraw.Name = "tbx_IndentifyDraw";
            this.tbx_IndentifyDraw.ReadOnly = true;
            this.tbx_IndentifyDraw.Size = new System.Drawing.Size(191, 75);
            this.tbx_IndentifyDraw.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chk_SelDim);
            this.groupBox7.Controls.Add(this.chk_SelFill);
            this.groupBox7.Controls.Add(this.chk_SelMutiText);
            this.groupBox7.Controls.Add(this.chk_SelText);
            this.groupBox7.Controls.Add(this.chk_SelPolyCurve);
            this.groupBox7.Controls.Add(this.chk_SelCurve);
            this.groupBox7.Location = new System.Drawing.Point(391, 68);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(203, 94);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "衬图内容";
            // 
            // chk_SelDim
            // 
            this.chk_SelDim.AutoSize = true;
            this.chk_SelDim.Checked = true;
            this.chk_SelDim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelDim.Location = new System.Drawing.Point(106, 65);
            this.chk_SelDim.Name = "chk_SelDim";
            this.chk_SelDim.Size = new System.Drawing.Size(72, 16);
            this.chk_SelDim.TabIndex = 5;
            this.chk_SelDim.Text = "尺寸标注";
            this.chk_SelDim.UseVisualStyleBackColor = true;
            // 
            // chk_SelFill
            // 
            this.chk_SelFill.AutoSize = true;
            this.chk_SelFill.Checked = true;
            this.chk_SelFill.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelFill.Location = new System.Drawing.Point(19, 65);
            this.chk_SelFill.Name = "chk_SelFill";
            this.chk_SelFill.Size = new System.Drawing.Size(48, 16);
            this.chk_SelFill.TabIndex = 4;
            this.chk_SelFill.Text = "填充";
            this.chk_SelFill.UseVisualStyleBackColor = true;
            // 
            // chk_SelMutiText
            // 
            this.chk_SelMutiText.AutoSize = true;
            this.chk_SelMutiText.Checked = true;
            this.chk_SelMutiText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelMutiText.Location = new System.Drawing.Point(106, 43);
            this.chk_SelMutiText.Name = "chk_SelMutiText";
            this.chk_SelMutiText.Size = new System.Drawing.Size(72, 16);
            this.chk_SelMutiText.TabIndex = 3;
            this.chk_SelMutiText.Text = "多行文字";
            this.chk_SelMutiText.UseVisualStyleBackColor = true;
            // 
            // chk_SelText
            // 
            this.chk_SelText.AutoSize = true;
            this.chk_SelText.Checked = true;
            this.chk_SelText.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelText.Location = new System.Drawing.Point(19, 43);
            this.chk_SelText.Name = "chk_SelText";
            this.chk_SelText.Size = new System.Drawing.Size(72, 16);
            this.chk_SelText.TabIndex = 2;
            this.chk_SelText.Text = "单行文字";
            this.chk_SelText.UseVisualStyleBackColor = true;
            // 
            // chk_SelPolyCurve
            // 
            this.chk_SelPolyCurve.AutoSize = true;
            this.chk_SelPolyCurve.Checked = true;
            this.chk_SelPolyCurve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelPolyCurve.Location = new System.Drawing.Point(106, 21);
            this.chk_SelPolyCurve.Name = "chk_SelPolyCurve";
            this.chk_SelPolyCurve.Size = new System.Drawing.Size(60, 16);
            this.chk_SelPolyCurve.TabIndex = 1;
            this.chk_SelPolyCurve.Text = "多段线";
            this.chk_SelPolyCurve.UseVisualStyleBackColor = true;
            // 
            // chk_SelCurve
            // 
            this.chk_SelCurve.AutoSize = true;
            this.chk_SelCurve.Checked = true;
            this.chk_SelCurve.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_SelCurve.Location = new System.Drawing.Point(19, 21);
            this.chk_SelCurve.Name = "chk_SelCurve";
            this.chk_SelCurve.Size = new System.Drawing.Size(48, 16);
            this.chk_SelCurve.TabIndex = 0;
            this.chk_SelCurve.Text = "线段";
            this.chk_SelCurve.UseVisualStyleBackColor = true;
            // 
            // Hi_DlgLinerMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 494);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox1);
            this.Name = "Hi_DlgLinerMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "衬图";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Hi_DlgLinerMap_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SelectLay)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbx_DwyPath;
        private System.Windows.Forms.Button btn_LoadDwy;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgv_SelectLay;
        private System.Windows.Forms.Button btn_SelRev;
        private System.Windows.Forms.Button btn_SelAll;
        private System.Windows.Forms.Button btn_OK;
        /// <summary>
        /// Its DialogResult closes the dialog without writing anything into m_LnPara.
        /// </summary>
        private System.Windows.Forms.Button button5;
        /// <summary>
        /// The handlers read cell 0 as this checkbox and cell 1 as the layer name, so keep this
        /// column order in AddRange.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectLay;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbx_InsertY;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbx_InsertX;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbx_ControlRatio;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox tbx_IndentifyDraw;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// These six boxes fill bContent[0] through bContent[5] in this order on OK.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_SelCurve;
        private System.Windows.Forms.CheckBox chk_SelPolyCurve;
        private System.Windows.Forms.CheckBox chk_SelText;
        private System.Windows.Forms.CheckBox chk_SelMutiText;
        private System.Windows.Forms.CheckBox chk_SelFill;
        private System.Windows.Forms.CheckBox chk_SelDim;



    }
}
