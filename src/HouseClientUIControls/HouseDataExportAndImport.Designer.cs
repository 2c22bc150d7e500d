namespace HouseClientUIControls
{
    partial class HouseDataExportAndImport
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为真；否则为假。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panExp = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.pnlTextMode = new System.Windows.Forms.Panel();
            this.rbTextType_2 = new System.Windows.Forms.RadioButton();
            this.rbTextType_1 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.rbExport_1 = new System.Windows.Forms.RadioButton();
            this.rbExport_4 = new System.Windows.Forms.RadioButton();
            this.rbExport_3 = new System.Windows.Forms.RadioButton();
            this.rbExport_2 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.rbHouseList_3 = new System.Windows.Forms.RadioButton();
            this.rbHouseList_2 = new System.Windows.Forms.RadioButton();
            this.rbHouseList_1 = new System.Windows.Forms.RadioButton();
            this.btnExport = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.llExcel = new System.Windows.Forms.LinkLabel();
            this.rbNomalExcel = new System.Windows.Forms.RadioButton();
            this.rb_Local = new System.Windows.Forms.RadioButton();
            this.rb_Disk = new System.Windows.Forms.RadioButton();
            this.rb_fanxunText = new System.Windows.Forms.RadioButton();
            this.rbImport_excel = new System.Windows.Forms.RadioButton();
            this.rbImport_fkt = new System.Windows.Forms.RadioButton();
            this.btnImport = new System.Windows.Forms.Button();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.panExp.SuspendLayout();
            this.pnlTextMode.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panExp);
            this.groupBox1.Controls.Add(this.pnlTextMode);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(506, 219);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "导出房源";
            // 
            // panExp
            // 
            this.panExp.Controls.Add(this.checkBox1);
            this.panExp.Controls.Add(this.checkBox2);
            this.panExp.Controls.Add(this.checkBox3);
            this.panExp.Controls.Add(this.checkBox4);
            this.panExp.Controls.Add(this.checkBox5);
            this.panExp.Controls.Add(this.checkBox6);
            this.panExp.Controls.Add(this.checkBox7);
            this.panExp.Controls.Add(this.checkBox8);
            this.panExp.Controls.Add(this.checkBox9);
            this.panExp.Controls.Add(this.checkBox10);
            this.panExp.Controls.Add(this.checkBox12);
            this.panExp.Controls.Add(this.checkBox11);
            this.panExp.Location = new System.Drawing.Point(18, 130);
            this.panExp.Name = "panExp";
            this.panExp.Size = new System.Drawing.Size(469, 54);
            this.panExp.TabIndex = 2;
            this.panExp.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 8);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(48, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "标题";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(70, 8);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(72, 16);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = "小区名称";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Location = new System.Drawing.Point(158, 8);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(48, 16);
            this.checkBox3.TabIndex = 0;
            this.checkBox3.Text = "户型";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new System.Drawing.Point(222, 8);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(48, 16);
            this.checkBox4.TabIndex = 0;
            this.checkBox4.Text = "面积";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Location = new System.Drawing.Point(286, 8);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(48, 16);
            this.checkBox5.TabIndex = 0;
            this.checkBox5.Text = "价格";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Location = new System.Drawing.Point(350, 8);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(48, 16);
            this.checkBox6.TabIndex = 0;
            this.checkBox6.Text = "朝向";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Location = new System.Drawing.Point(414, 8);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(48, 16);
            this.checkBox7.TabIndex = 0;
            this.checkBox7.Text = "楼层";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Checked = true;
            this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox8.Location = new System.Drawing.Point(6, 30);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(48, 16);
            this.checkBox8.TabIndex = 0;
            this.checkBox8.Text = "装修";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(70, 30);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(48, 16);
            this.checkBox9.TabIndex = 0;
            this.checkBox9.Text = "房龄";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(158, 30);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(48, 16);
            this.checkBox10.TabIndex = 0;
            this.checkBox10.Text = "房东";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(222, 30);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(72, 16);
            this.checkBox11.TabIndex = 0;
            this.checkBox11.Text = "房东电话";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // pnlTextMode
            // 
            this.pnlTextMode.Controls.Add(this.rbTextType_2);
            this.pnlTextMode.Controls.Add(this.rbTextType_1);
            this.pnlTextMode.Location = new System.Drawing.Point(18, 93);
            this.pnlTextMode.Name = "pnlTextMode";
            this.pnlTextMode.Size = new System.Drawing.Size(469, 32);
            this.pnlTextMode.TabIndex = 2;
            this.pnlTextMode.Visible = false;
            // 
            // rbTextType_2
            // 
            this.rbTextType_2.AutoSize = true;
            this.rbTextType_2.Location = new System.Drawing.Point(174, 8);
            this.rbTextType_2.Name = "rbTextType_2";
            this.rbTextType_2.Size = new System.Drawing.Size(59, 16);
            this.rbTextType_2.TabIndex = 2;
            this.rbTextType_2.Text = "剪贴板";
            this.rbTextType_2.UseVisualStyleBackColor = true;
            // 
            // rbTextType_1
            // 
            this.rbTextType_1.AutoSize = true;
            this.rbTextType_1.Checked = true;
            this.rbTextType_1.Location = new System.Drawing.Point(75, 8);
            this.rbTextType_1.Name = "rbTextType_1";
            this.rbTextType_1.Size = new System.Drawing.Size(71, 16);
            this.rbTextType_1.TabIndex = 1;
            this.rbTextType_1.TabStop = true;
            this.rbTextType_1.Text = "文本文件";
            this.rbTextType_1.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.rbExport_1);
            this.panel3.Controls.Add(this.rbExport_4);
            this.panel3.Controls.Add(this.rbExport_3);
            this.panel3.Controls.Add(this.rbExport_2);
            this.panel3.Location = new System.Drawing.Point(18, 20);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(469, 32);
            this.panel3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "导出类型：";
            // 
            // rbExport_1
            // 
            this.rbExport_1.AutoSize = true;
            this.rbExport_1.Checked = true;
            this.rbExport_1.Location = new System.Drawing.Point(75, 10);
            this.rbExport_1.Name = "rbExport_1";
            this.rbExport_1.Size = new System.Drawing.Size(83, 16);
            this.rbExport_1.TabIndex = 1;
            this.rbExport_1.TabStop = true;
            this.rbExport_1.Text = "单多多格式";
            this.rbExport_1.UseVisualStyleBackColor = true;
            this.rbExport_1.CheckedChanged += new System.EventHandler(this.rbExport_1_CheckedChanged);
            // 
            // rbExport_4
            // 
            this.rbExport_4.AutoSize = true;
            this.rbExport_4.Location = new System.Drawing.Point(360, 10);
            this.rbExport_4.Name = "rbExport_4";
            this.rbExport_4.Size = new System.Drawing.Size(77, 16);
            this.rbExport_4.TabIndex = 1;
            this.rbExport_4.Text = "Excel格式";
            this.rbExport_4.UseVisualStyleBackColor = true;
            this.rbExport_4.CheckedChanged += new System.EventHandler(this.rbExport_1_CheckedChanged);
            // 
            // rbExport_3
            // 
            this.rbExport_3.AutoSize = true;
            this.rbExport_3.Location = new System.Drawing.Point(267, 10);
            this.rbExport_3.Name = "rbExport_3";
            this.rbExport_3.Size = new System.Drawing.Size(71, 16);
            this.rbExport_3.TabIndex = 1;
            this.rbExport_3.Text = "打印格式";
            this.rbExport_3.UseVisualStyleBackColor = true;
            this.rbExport_3.CheckedChanged += new System.EventHandler(this.rbExport_1_CheckedChanged);
            // 
            // rbExport_2
            // 
            this.rbExport_2.AutoSize = true;
            this.rbExport_2.Location = new System.Drawing.Point(174, 10);
            this.rbExport_2.Name = "rbExport_2";
            this.rbExport_2.Size = new System.Drawing.Size(71, 16);
            this.rbExport_2.TabIndex = 1;
            this.rbExport_2.Text = "文本文件";
            this.rbExport_2.UseVisualStyleBackColor = true;
            this.rbExport_2.CheckedChanged += new System.EventHandler(this.rbExport_2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rbHouseList_3);
            this.panel1.Controls.Add(this.rbHouseList_2);
            this.panel1.Controls.Add(this.rbHouseList_1);
            this.panel1.Location = new System.Drawing.Point(18, 56);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(469, 32);
            this.panel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "房源类型：";
            // 
            // rbHouseList_3
            // 
            this.rbHouseList_3.AutoSize = true;
            this.rbHouseList_3.Location = new System.Drawing.Point(267, 9);
            this.rbHouseList_3.Name = "rbHouseList_3";
            this.rbHouseList_3.Size = new System.Drawing.Size(95, 16);
            this.rbHouseList_3.TabIndex = 0;
            this.rbHouseList_3.Text = "其他中介房源";
            this.rbHouseList_3.UseVisualStyleBackColor = true;
            // 
            // rbHouseList_2
            // 
            this.rbHouseList_2.AutoSize = true;
            this.rbHouseList_2.Location = new System.Drawing.Point(174, 8);
            this.rbHouseList_2.Name = "rbHouseList_2";
            this.rbHouseList_2.Size = new System.Drawing.Size(83, 16);
            this.rbHouseList_2.TabIndex = 0;
            this.rbHouseList_2.Text = "自己的房源";
            this.rbHouseList_2.UseVisualStyleBackColor = true;
            // 
            // rbHouseList_1
            // 
            this.rbHouseList_1.AutoSize = true;
            this.rbHouseList_1.Checked = true;
            this.rbHouseList_1.Location = new System.Drawing.Point(75, 7);
            this.rbHouseList_1.Name = "rbHouseList_1";
            this.rbHouseList_1.Size = new System.Drawing.Size(71, 16);
            this.rbHouseList_1.TabIndex = 0;
            this.rbHouseList_1.TabStop = true;
            this.rbHouseList_1.Text = "所选房源";
            this.rbHouseList_1.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(412, 190);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.llExcel);
            this.groupBox2.Controls.Add(this.rbNomalExcel);
            this.groupBox2.Controls.Add(this.rb_Local);
            this.groupBox2.Controls.Add(this.rb_Disk);
            this.groupBox2.Controls.Add(this.rb_fanxunText);
            this.groupBox2.Controls.Add(this.rbImport_excel);
            this.groupBox2.Controls.Add(this.rbImport_fkt);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 181);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "导入房源";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(153, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "导入本地房源到网络房源";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(153, 128);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "导入后网盘的数据将会被删除";
            // 
            // llExcel
            // 
            this.llExcel.AutoSize = true;
            this.llExcel.Location = new System.Drawing.Point(153, 79);
            this.llExcel.Name = "llExcel";
            this.llExcel.Size = new System.Drawing.Size(83, 12);
            this.llExcel.TabIndex = 3;
            this.llExcel.TabStop = true;
            this.llExcel.Text = "Excel模板下载";
            this.llExcel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExcel_LinkClicked);
            // 
            // rbNomalExcel
            // 
            this.rbNomalExcel.AutoSize = true;
            this.rbNomalExcel.Location = new System.Drawing.Point(33, 76);
            this.rbNomalExcel.Name = "rbNomalExcel";
            this.rbNomalExcel.Size = new System.Drawing.Size(77, 16);
            this.rbNomalExcel.TabIndex = 2;
            this.rbNomalExcel.Text = "Excel格式";
            this.rbNomalExcel.UseVisualStyleBackColor = true;
            // 
            // rb_Local
            // 
            this.rb_Local.AutoSize = true;
            this.rb_Local.Location = new System.Drawing.Point(33, 151);
            this.rb_Local.Name = "rb_Local";
            this.rb_Local.Size = new System.Drawing.Size(95, 16);
            this.rb_Local.TabIndex = 2;
            this.rb_Local.Text = "导入本地房源";
            this.rb_Local.UseVisualStyleBackColor = true;
            // 
            // rb_Disk
            // 
            this.rb_Disk.AutoSize = true;
            this.rb_Disk.Location = new System.Drawing.Point(33, 126);
            this.rb_Disk.Name = "rb_Disk";
            this.rb_Disk.Size = new System.Drawing.Size(107, 16);
            this.rb_Disk.TabIndex = 2;
            this.rb_Disk.Text = "从网盘导入数据";
            this.rb_Disk.UseVisualStyleBackColor = true;
            // 
            // rb_fanxunText
            // 
            this.rb_fanxunText.AutoSize = true;
            this.rb_fanxunText.Location = new System.Drawing.Point(33, 101);
            this.rb_fanxunText.Name = "rb_fanxunText";
            this.rb_fanxunText.Size = new System.Drawing.Size(95, 16);
            this.rb_fanxunText.TabIndex = 2;
            this.rb_fanxunText.Text = "樊讯文本格式";
            this.rb_fanxunText.UseVisualStyleBackColor = true;
            // 
            // rbImport_excel
            // 
            this.rbImport_excel.AutoSize = true;
            this.rbImport_excel.Location = new System.Drawing.Point(33, 51);
            this.rbImport_excel.Name = "rbImport_excel";
            this.rbImport_excel.Size = new System.Drawing.Size(101, 16);
            this.rbImport_excel.TabIndex = 2;
            this.rbImport_excel.Text = "樊讯Excel格式";
            this.rbImport_excel.UseVisualStyleBackColor = true;
            // 
            // rbImport_fkt
            // 
            this.rbImport_fkt.AutoSize = true;
            this.rbImport_fkt.Checked = true;
            this.rbImport_fkt.Location = new System.Drawing.Point(33, 26);
            this.rbImport_fkt.Name = "rbImport_fkt";
            this.rbImport_fkt.Size = new System.Drawing.Size(107, 16);
            this.rbImport_fkt.TabIndex = 2;
            this.rbImport_fkt.TabStop = true;
            this.rbImport_fkt.Text = "单多多专属格式";
            this.rbImport_fkt.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Location = new System.Drawing.Point(154, 27);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(167, 40);
            this.btnImport.TabIndex = 0;
            this.btnImport.Text = "导入";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(350, 30);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(72, 16);
            this.checkBox12.TabIndex = 0;
            this.checkBox12.Text = "添加时间";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // HouseDataExportAndImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 243);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "HouseDataExportAndImport";
            this.Text = "房源导出导入";
            this.groupBox1.ResumeLayout(false);
            this.panExp.ResumeLayout(false);
            this.panExp.PerformLayout();
            this.pnlTextMode.ResumeLayout(false);
            this.pnlTextMode.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbExport_2;
        private System.Windows.Forms.RadioButton rbExport_1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlTextMode;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbTextType_2;
        private System.Windows.Forms.RadioButton rbTextType_1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbHouseList_2;
        private System.Windows.Forms.RadioButton rbHouseList_1;
        private System.Windows.Forms.RadioButton rbHouseList_3;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Panel panExp;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.RadioButton rbExport_3;
        private System.Windows.Forms.RadioButton rbExport_4;
        private System.Windows.Forms.RadioButton rbImport_excel;
        private System.Windows.Forms.RadioButton rbImport_fkt;
        private System.Windows.Forms.RadioButton rbNomalExcel;
        private System.Windows.Forms.LinkLabel llExcel;
        private System.Windows.Forms.RadioButton rb_fanxunText;
        private System.Windows.Forms.RadioButton rb_Disk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rb_Local;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox12;
    }
}
