namespace RevitTemplete
{
    partial class Hi_DlgCalcInfoLiner
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hi_DlgCalcInfoLiner));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbx_DrawRatio = new System.Windows.Forms.ComboBox();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_ExportHelp = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SelAll = new System.Windows.Forms.Button();
            this.btn_UnSelAll = new System.Windows.Forms.Button();
            this.ckList_FlrList = new System.Windows.Forms.CheckedListBox();
            this.chk_DrawBasePlan = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbx_DrawRatio);
            this.groupBox3.Location = new System.Drawing.Point(162, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(155, 42);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "绘图比例";
            // 
            // cbx_DrawRatio
            // 
            this.cbx_DrawRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_DrawRatio.FormattingEnabled = true;
            this.cbx_DrawRatio.Items.AddRange(new object[] {
            "1：50",
            "1：100",
            "1：150"});
            this.cbx_DrawRatio.Location = new System.Drawing.Point(6, 16);
            this.cbx_DrawRatio.Name = "cbx_DrawRatio";
            this.cbx_DrawRatio.Size = new System.Drawing.Size(143, 20);
            this.cbx_DrawRatio.TabIndex = 0;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(242, 338);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(161, 338);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 6;
            this.btn_OK.Text = "确认";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_ExportHelp
            // 
            this.btn_ExportHelp.Location = new System.Drawing.Point(257, 278);
            this.btn_ExportHelp.Name = "btn_ExportHelp";
            this.btn_ExportHelp.Size = new System.Drawing.Size(54, 54);
            this.btn_ExportHelp.TabIndex = 8;
            this.btn_ExportHelp.Text = "如何导出数据";
            this.btn_ExportHelp.UseVisualStyleBackColor = true;
            this.btn_ExportHelp.Click += new System.EventHandler(this.btn_ExportHelp_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_SelAll);
            this.groupBox1.Controls.Add(this.btn_UnSelAll);
            this.groupBox1.Controls.Add(this.ckList_FlrList);
            this.groupBox1.Location = new System.Drawing.Point(7, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(149, 349);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "可生成楼层列表";
            // 
            // btn_SelAll
            // 
            this.btn_SelAll.Location = new System.Drawing.Point(10, 315);
            this.btn_SelAll.Name = "btn_SelAll";
            this.btn_SelAll.Size = new System.Drawing.Size(62, 23);
            this.btn_SelAll.TabIndex = 13;
            this.btn_SelAll.Text = "全选";
            this.btn_SelAll.UseVisualStyleBackColor = true;
            this.btn_SelAll.Click += new System.EventHandler(this.btn_SelAll_Click);
            // 
            // btn_UnSelAll
            // 
            this.btn_UnSelAll.Location = new System.Drawing.Point(78, 315);
            this.btn_UnSelAll.Name = "btn_UnSelAll";
            this.btn_UnSelAll.Size = new System.Drawing.Size(62, 23);
            this.btn_UnSelAll.TabIndex = 12;
            this.btn_UnSelAll.Text = "全消";
            this.btn_UnSelAll.UseVisualStyleBackColor = true;
            this.btn_UnSelAll.Click += new System.EventHandler(this.btn_UnSelAll_Click);
            // 
            // ckList_FlrList
            // 
            this.ckList_FlrList.FormattingEnabled = true;
            this.ckList_FlrList.Location = new System.Drawing.Point(6, 17);
            this.ckList_FlrList.Name = "ckList_FlrList";
            this.ckList_FlrList.Size = new System.Drawing.Size(137, 292);
            this.ckList_FlrList.TabIndex = 10;
            // 
            // chk_DrawBasePlan
            // 
            this.chk_DrawBasePlan.AutoSize = true;
            this.chk_DrawBasePlan.Checked = true;
            this.chk_DrawBasePlan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_DrawBasePlan.Location = new System.Drawing.Point(168, 60);
            this.chk_DrawBasePlan.Name = "chk_DrawBasePlan";
            this.chk_DrawBasePlan.Size = new System.Drawing.Size(72, 16);
            this.chk_DrawBasePlan.TabIndex = 11;
            this.chk_DrawBasePlan.Text = "绘制底图";
            this.chk_DrawBasePlan.UseVisualStyleBackColor = true;
            // 
            // Hi_DlgCalcInfoLiner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 367);
            this.Controls.Add(this.chk_DrawBasePlan);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_ExportHelp);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Hi_DlgCalcInfoLiner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Hi_DlgCalcInfoLiner";
            this.Load += new System.EventHandler(this.Hi_DlgCalcInfoLiner_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbx_DrawRatio;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_ExportHelp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckedListBox ckList_FlrList;
        private System.Windows.Forms.Button btn_SelAll;
        private System.Windows.Forms.Button btn_UnSelAll;
        private System.Windows.Forms.CheckBox chk_DrawBasePlan;
    }
}
