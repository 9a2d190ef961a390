namespace RevitTemplete
{
    partial class Hi_DlgFloorTable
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Hi_DlgFloorTable));
            this.dgv_ContentValue = new System.Windows.Forms.DataGridView();
            this.BarType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbt_RfDirectR = new System.Windows.Forms.RadioButton();
            this.rbt_RfDirectL = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.cbx_RfLevel2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx_RfLevel1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chk_btnRf = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbx_FixText = new System.Windows.Forms.CheckBox();
            this.cbx_ThickLine = new System.Windows.Forms.CheckBox();
            this.cbx_FixEnd = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chk_FixEnd = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbt_EmDirectR = new System.Windows.Forms.RadioButton();
            this.rbt_EmDirectL = new System.Windows.Forms.RadioButton();
            this.cbx_EmLevel2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbx_EmLevel1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chk_btnEm = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chk_TableEdgeLine = new System.Windows.Forms.CheckBox();
            this.tbx_DrawRatio = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv_SelectionValue = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_SelDn = new System.Windows.Forms.Button();
            this.btn_SelUp = new System.Windows.Forms.Button();
            this.btn_SelLeft = new System.Windows.Forms.Button();
            this.btn_SelRight = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ContentValue)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SelectionValue)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_ContentValue
            // 
            this.dgv_ContentValue.AllowUserToAddRows = false;
            this.dgv_ContentValue.AllowUserToDeleteRows = false;
            this.dgv_ContentValue.AllowUserToResizeColumns = false;
            this.dgv_ContentValue.AllowUserToResizeRows = false;
            this.dgv_ContentValue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ContentValue.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgv_ContentValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ContentValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BarType});
            this.dgv_ContentValue.Location = new System.Drawing.Point(6, 20);
            this.dgv_ContentValue.Name = "dgv_ContentValue";
            this.dgv_ContentValue.ReadOnly = true;
            this.dgv_ContentValue.RowHeadersVisible = false;
            this.dgv_ContentValue.RowTemplate.Height = 23;
            this.dgv_ContentValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_ContentValue.Size = new System.Drawing.Size(147, 323);
            this.dgv_ContentValue.TabIndex = 1;
            // 
            // BarType
            // 
            this.BarType.FillWeight = 152.2843F;
            this.BarType.HeaderText = "内容选项";
            this.BarType.MinimumWidth = 45;
            this.BarType.Name = "BarType";
            this.BarType.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(370, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 382);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "绘图参数";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbt_RfDirectR);
            this.groupBox4.Controls.Add(this.rbt_RfDirectL);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.cbx_RfLevel2);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.cbx_RfLevel1);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.chk_btnRf);
            this.groupBox4.Location = new System.Drawing.Point(6, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 118);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            // 
            // rbt_RfDirectR
            // 
            this.rbt_RfDirectR.AutoSize = true;
            this.rbt_RfDirectR.Location = new System.Drawing.Point(127, 97);
            this.rbt_RfDirectR.Name = "rbt_RfDirectR";
            this.rbt_RfDirectR.Size = new System.Drawing.Size(35, 16);
            this.rbt_RfDirectR.TabIndex = 14;
            this.rbt_RfDirectR.TabStop = true;
            this.rbt_RfDirectR.Text = "右";
            this.rbt_RfDirectR.UseVisualStyleBackColor = true;
            // 
            // rbt_RfDirectL
            // 
            this.rbt_RfDirectL.AutoSize = true;
            this.rbt_RfDirectL.Location = new System.Drawing.Point(83, 97);
            this.rbt_RfDirectL.Name = "rbt_RfDirectL";
            this.rbt_RfDirectL.Size = new System.Drawing.Size(35, 16);
            this.rbt_RfDirectL.TabIndex = 13;
            this.rbt_RfDirectL.TabStop = true;
            this.rbt_RfDirectL.Text = "左";
            this.rbt_RfDirectL.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "显示位置:";
            // 
            // cbx_RfLevel2
            // 
            this.cbx_RfLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_RfLevel2.FormattingEnabled = true;
            this.cbx_RfLevel2.Location = new System.Drawing.Point(78, 67);
            this.cbx_RfLevel2.Name = "cbx_RfLevel2";
            this.cbx_RfLevel2.Size = new System.Drawing.Size(150, 20);
            this.cbx_RfLevel2.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "终止层号:";
            // 
            // cbx_RfLevel1
            // 
            this.cbx_RfLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_RfLevel1.FormattingEnabled = true;
            this.cbx_RfLevel1.Location = new System.Drawing.Point(78, 39);
            this.cbx_RfLevel1.Name = "cbx_RfLevel1";
            this.cbx_RfLevel1.Size = new System.Drawing.Size(150, 20);
            this.cbx_RfLevel1.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "起始层号:";
            // 
            // chk_btnRf
            // 
            this.chk_btnRf.AutoSize = true;
            this.chk_btnRf.Location = new System.Drawing.Point(15, 16);
            this.chk_btnRf.Name = "chk_btnRf";
            this.chk_btnRf.Size = new System.Drawing.Size(108, 16);
            this.chk_btnRf.TabIndex = 0;
            this.chk_btnRf.Text = "底部加强区范围";
            this.chk_btnRf.UseVisualStyleBackColor = true;
            this.chk_btnRf.Click += new System.EventHandler(this.chk_btnRf_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbx_FixText);
            this.groupBox6.Controls.Add(this.cbx_ThickLine);
            this.groupBox6.Controls.Add(this.cbx_FixEnd);
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.chk_FixEnd);
            this.groupBox6.Location = new System.Drawing.Point(6, 301);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(328, 75);
            this.groupBox6.TabIndex = 13;
            this.groupBox6.TabStop = false;
            // 
            // cbx_FixText
            // 
            this.cbx_FixText.AutoSize = true;
            this.cbx_FixText.Location = new System.Drawing.Point(250, 43);
            this.cbx_FixText.Name = "cbx_FixText";
            this.cbx_FixText.Size = new System.Drawing.Size(72, 16);
            this.cbx_FixText.TabIndex = 15;
            this.cbx_FixText.Text = "文字表示";
            this.cbx_FixText.UseVisualStyleBackColor = true;
            // 
            // cbx_ThickLine
            // 
            this.cbx_ThickLine.AutoSize = true;
            this.cbx_ThickLine.Location = new System.Drawing.Point(172, 43);
            this.cbx_ThickLine.Name = "cbx_ThickLine";
            this.cbx_ThickLine.Size = new System.Drawing.Size(72, 16);
            this.cbx_ThickLine.TabIndex = 14;
            this.cbx_ThickLine.Text = "粗线表示";
            this.cbx_ThickLine.UseVisualStyleBackColor = true;
            // 
            // cbx_FixEnd
            // 
            this.cbx_FixEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_FixEnd.FormattingEnabled = true;
            this.cbx_FixEnd.Location = new System.Drawing.Point(56, 40);
            this.cbx_FixEnd.Name = "cbx_FixEnd";
            this.cbx_FixEnd.Size = new System.Drawing.Size(106, 20);
            this.cbx_FixEnd.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "层号:";
            // 
            // chk_FixEnd
            // 
            this.chk_FixEnd.AutoSize = true;
            this.chk_FixEnd.Location = new System.Drawing.Point(17, 17);
            this.chk_FixEnd.Name = "chk_FixEnd";
            this.chk_FixEnd.Size = new System.Drawing.Size(108, 16);
            this.chk_FixEnd.TabIndex = 12;
            this.chk_FixEnd.Text = "上部结构嵌固端";
            this.chk_FixEnd.UseVisualStyleBackColor = true;
            this.chk_FixEnd.Click += new System.EventHandler(this.chk_FixEnd_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.rbt_EmDirectR);
            this.groupBox5.Controls.Add(this.rbt_EmDirectL);
            this.groupBox5.Controls.Add(this.cbx_EmLevel2);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.cbx_EmLevel1);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.chk_btnEm);
            this.groupBox5.Location = new System.Drawing.Point(6, 182);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(328, 118);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "显示位置:";
            // 
            // rbt_EmDirectR
            // 
            this.rbt_EmDirectR.AutoSize = true;
            this.rbt_EmDirectR.Location = new System.Drawing.Point(127, 97);
            this.rbt_EmDirectR.Name = "rbt_EmDirectR";
            this.rbt_EmDirectR.Size = new System.Drawing.Size(35, 16);
            this.rbt_EmDirectR.TabIndex = 11;
            this.rbt_EmDirectR.TabStop = true;
            this.rbt_EmDirectR.Text = "右";
            this.rbt_EmDirectR.UseVisualStyleBackColor = true;
            // 
            // rbt_EmDirectL
            // 
            this.rbt_EmDirectL.AutoSize = true;
            this.rbt_EmDirectL.Location = new System.Drawing.Point(83, 97);
            this.rbt_EmDirectL.Name = "rbt_EmDirectL";
            this.rbt_EmDirectL.Size = new System.Drawing.Size(35, 16);
            this.rbt_EmDirectL.TabIndex = 10;
            this.rbt_EmDirectL.TabStop = true;
            this.rbt_EmDirectL.Text = "左";
            this.rbt_EmDirectL.UseVisualStyleBackColor = true;
            // 
            // cbx_EmLevel2
            // 
            this.cbx_EmLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_EmLevel2.FormattingEnabled = true;
            this.cbx_EmLevel2.Location = new System.Drawing.Point(78, 65);
            this.cbx_EmLevel2.Name = "cbx_EmLevel2";
            this.cbx_EmLevel2.Size = new System.Drawing.Size(150, 20);
            this.cbx_EmLevel2.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "终止层号:";
            // 
            // cbx_EmLevel1
            // 
            this.cbx_EmLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx_EmLevel1.FormattingEnabled = true;
            this.cbx_EmLevel1.Location = new System.Drawing.Point(78, 38);
            this.cbx_EmLevel1.Name = "cbx_EmLevel1";
            this.cbx_EmLevel1.Size = new System.Drawing.Size(150, 20);
            this.cbx_EmLevel1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "起始层号:";
            // 
            // chk_btnEm
            // 
            this.chk_btnEm.AutoSize = true;
            this.chk_btnEm.Location = new System.Drawing.Point(15, 16);
            this.chk_btnEm.Name = "chk_btnEm";
            this.chk_btnEm.Size = new System.Drawing.Size(120, 16);
            this.chk_btnEm.TabIndex = 0;
            this.chk_btnEm.Text = "约束边缘构件范围";
            this.chk_btnEm.UseVisualStyleBackColor = true;
            this.chk_btnEm.Click += new System.EventHandler(this.chk_btnEm_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chk_TableEdgeLine);
            this.groupBox2.Controls.Add(this.tbx_DrawRatio);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(6, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 49);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // chk_TableEdgeLine
            // 
            this.chk_TableEdgeLine.AutoSize = true;
            this.chk_TableEdgeLine.Location = new System.Drawing.Point(172, 21);
            this.chk_TableEdgeLine.Name = "chk_TableEdgeLine";
            this.chk_TableEdgeLine.Size = new System.Drawing.Size(120, 16);
            this.chk_TableEdgeLine.TabIndex = 3;
            this.chk_TableEdgeLine.Text = "是否绘制表格边线";
            this.chk_TableEdgeLine.UseVisualStyleBackColor = true;
            // 
            // tbx_DrawRatio
            // 
            this.tbx_DrawRatio.Location = new System.Drawing.Point(93, 16);
            this.tbx_DrawRatio.Name = "tbx_DrawRatio";
            this.tbx_DrawRatio.Size = new System.Drawing.Size(44, 21);
            this.tbx_DrawRatio.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "绘图比例: 1：";
            // 
            // dgv_SelectionValue
            // 
            this.dgv_SelectionValue.AllowUserToAddRows = false;
            this.dgv_SelectionValue.AllowUserToDeleteRows = false;
            this.dgv_SelectionValue.AllowUserToResizeColumns = false;
            this.dgv_SelectionValue.AllowUserToResizeRows = false;
            this.dgv_SelectionValue.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_SelectionValue.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgv_SelectionValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SelectionValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgv_SelectionValue.Location = new System.Drawing.Point(199, 20);
            this.dgv_SelectionValue.Name = "dgv_SelectionValue";
            this.dgv_SelectionValue.ReadOnly = true;
            this.dgv_SelectionValue.RowHeadersVisible = false;
            this.dgv_SelectionValue.RowTemplate.Height = 23;
            this.dgv_SelectionValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv_SelectionValue.Size = new System.Drawing.Size(147, 323);
            this.dgv_SelectionValue.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 152.2843F;
            this.dataGridViewTextBoxColumn1.HeaderText = "选中内容";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 45;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_SelDn);
            this.groupBox3.Controls.Add(this.btn_SelUp);
            this.groupBox3.Controls.Add(this.btn_SelLeft);
            this.groupBox3.Controls.Add(this.btn_SelRight);
            this.groupBox3.Controls.Add(this.dgv_ContentValue);
            this.groupBox3.Controls.Add(this.dgv_SelectionValue);
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(352, 382);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "绘制内容";
            // 
            // btn_SelDn
            // 
            this.btn_SelDn.Location = new System.Drawing.Point(272, 350);
            this.btn_SelDn.Name = "btn_SelDn";
            this.btn_SelDn.Size = new System.Drawing.Size(36, 23);
            this.btn_SelDn.TabIndex = 7;
            this.btn_SelDn.Text = "↓";
            this.btn_SelDn.UseVisualStyleBackColor = true;
            this.btn_SelDn.Click += new System.EventHandler(this.btn_SelDn_Click);
            // 
            // btn_SelUp
            // 
            this.btn_SelUp.Location = new System.Drawing.Point(230, 350);
            this.btn_SelUp.Name = "btn_SelUp";
            this.btn_SelUp.Size = new System.Drawing.Size(36, 23);
            this.btn_SelUp.TabIndex = 6;
            this.btn_SelUp.Text = "↑";
            this.btn_SelUp.UseVisualStyleBackColor = true;
            this.btn_SelUp.Click += new System.EventHandler(this.btn_SelUp_Click);
            // 
            // btn_SelLeft
            // 
            this.btn_SelLeft.Location = new System.Drawing.Point(159, 180);
            this.btn_SelLeft.Name = "btn_SelLeft";
            this.btn_SelLeft.Size = new System.Drawing.Size(34, 26);
            this.btn_SelLeft.TabIndex = 5;
            this.btn_SelLeft.Text = "<-";
            this.btn_SelLeft.UseVisualStyleBackColor = true;
            this.btn_SelLeft.Click += new System.EventHandler(this.btn_SelLeft_Click);
            // 
            // btn_SelRight
            // 
            this.btn_SelRight.Location = new System.Drawing.Point(159, 113);
            this.btn_SelRight.Name = "btn_SelRight";
            this.btn_SelRight.Size = new System.Drawing.Size(34, 26);
            this.btn_SelRight.TabIndex = 4;
            this.btn_SelRight.Text = "->";
            this.btn_SelRight.UseVisualStyleBackColor = true;
            this.btn_SelRight.Click += new System.EventHandler(this.btn_SelRight_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(548, 400);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 5;
            this.btn_OK.Text = "绘制";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(635, 400);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 6;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Hi_DlgFloorTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 431);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Hi_DlgFloorTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "绘制层高表";
            this.Load += new System.EventHandler(this.Hi_DlgFloorTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ContentValue)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SelectionValue)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv_ContentValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbx_DrawRatio;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarType;
        private System.Windows.Forms.DataGridView dgv_SelectionValue;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_SelRight;
        private System.Windows.Forms.Button btn_SelLeft;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbt_EmDirectR;
        private System.Windows.Forms.RadioButton rbt_EmDirectL;
        private System.Windows.Forms.ComboBox cbx_EmLevel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbx_EmLevel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chk_btnEm;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chk_FixEnd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox cbx_ThickLine;
        private System.Windows.Forms.ComboBox cbx_FixEnd;
        private System.Windows.Forms.CheckBox cbx_FixText;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cbx_RfLevel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbx_RfLevel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chk_btnRf;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_SelUp;
        private System.Windows.Forms.Button btn_SelDn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbt_RfDirectR;
        private System.Windows.Forms.RadioButton rbt_RfDirectL;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chk_TableEdgeLine;
    }
}
