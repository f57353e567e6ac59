namespace SelbeVia
{
    partial class EXEtoICTForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn选择旧版英文EXE;
        private System.Windows.Forms.TextBox txt旧版英文EXE路径;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt旧版中文EXE路径;
        private System.Windows.Forms.Button btn选择旧版中文EXE;
        private System.Windows.Forms.Button btn提取EXE字典;
        private System.Windows.Forms.Button btn帮助;
        private System.Windows.Forms.ProgressBar progressBar1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EXEtoICTForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn选择旧版英文EXE = new System.Windows.Forms.Button();
            this.txt旧版英文EXE路径 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn选择旧版中文EXE = new System.Windows.Forms.Button();
            this.txt旧版中文EXE路径 = new System.Windows.Forms.TextBox();
            this.btn提取EXE字典 = new System.Windows.Forms.Button();
            this.btn帮助 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn选择旧版英文EXE);
            this.groupBox1.Controls.Add(this.txt旧版英文EXE路径);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择旧版英文 EXE/DLL 文件";
            // 
            // btn选择旧版英文EXE
            // 
            this.btn选择旧版英文EXE.Location = new System.Drawing.Point(228, 19);
            this.btn选择旧版英文EXE.Name = "btn选择旧版英文EXE";
            this.btn选择旧版英文EXE.Size = new System.Drawing.Size(33, 23);
            this.btn选择旧版英文EXE.TabIndex = 1;
            this.btn选择旧版英文EXE.Text = "...";
            this.btn选择旧版英文EXE.UseVisualStyleBackColor = true;
            this.btn选择旧版英文EXE.Click += new System.EventHandler(this.Btn选择旧版英文EXEClick);
            // 
            // txt旧版英文EXE路径
            // 
            this.txt旧版英文EXE路径.Location = new System.Drawing.Point(7, 21);
            this.txt旧版英文EXE路径.Name = "txt旧版英文EXE路径";
            this.txt旧版英文EXE路径.ReadOnly = true;
            this.txt旧版英文EXE路径.Size = new System.Drawing.Size(215, 21);
            this.txt旧版英文EXE路径.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn选择旧版中文EXE);
            this.groupBox2.Controls.Add(this.txt旧版中文EXE路径);
            this.groupBox2.Location = new System.Drawing.Point(12, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(267, 56);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请选择旧版汉化 EXE/DLL 文件";
            // 
            // btn选择旧版中文EXE
            // 
            this.btn选择旧版中文EXE.Location = new System.Drawing.Point(229, 19);
            this.btn选择旧版中文EXE.Name = "btn选择旧版中文EXE";
            this.btn选择旧版中文EXE.Size = new System.Drawing.Size(33, 23);
            this.btn选择旧版中文EXE.TabIndex = 1;
            this.btn选择旧版中文EXE.Text = "...";
            this.btn选择旧版中文EXE.UseVisualStyleBackColor = true;
            this.btn选择旧版中文EXE.Click += new System.EventHandler(this.Btn选择旧版中文EXEClick);
            // 
            // txt旧版中文EXE路径
            // 
            this.txt旧版中文EXE路径.Location = new System.Drawing.Point(7, 21);
            this.txt旧版中文EXE路径.Name = "txt旧版中文EXE路径";
            this.txt旧版中文EXE路径.ReadOnly = true;
            this.txt旧版中文EXE路径.Size = new System.Drawing.Size(216, 21);
            this.txt旧版中文EXE路径.TabIndex = 1;
            // 
            // btn提取EXE字典
            // 
            this.btn提取EXE字典.Location = new System.Drawing.Point(195, 137);
            this.btn提取EXE字典.Name = "btn提取EXE字典";
            this.btn提取EXE字典.Size = new System.Drawing.Size(84, 23);
            this.btn提取EXE字典.TabIndex = 1;
            this.btn提取EXE字典.Text = "导出字典(&C)";
            this.btn提取EXE字典.UseVisualStyleBackColor = true;
            this.btn提取EXE字典.Click += new System.EventHandler(this.Btn提取EXE字典Click);
            // 
            // btn帮助
            // 
            this.btn帮助.Location = new System.Drawing.Point(125, 137);
            this.btn帮助.Name = "btn帮助";
            this.btn帮助.Size = new System.Drawing.Size(64, 23);
            this.btn帮助.TabIndex = 1;
            this.btn帮助.Text = "帮助(&H)";
            this.btn帮助.UseVisualStyleBackColor = true;
            this.btn帮助.Click += new System.EventHandler(this.Btn帮助Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(13, 166);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(268, 10);
            this.progressBar1.TabIndex = 2;
            // 
            // EXEtoICTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 184);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btn帮助);
            this.Controls.Add(this.btn提取EXE字典);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "EXEtoICTForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EXE/DLL 提取字典 ";
            this.Load += new System.EventHandler(this.EXEtoICTFormLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
