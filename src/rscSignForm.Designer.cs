namespace SelbeVia
{
    partial class rscSignForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rscSignForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn打开RSC文件 = new System.Windows.Forms.Button();
            this.txtRSC文件路径 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn关于 = new System.Windows.Forms.Button();
            this.btn删除签名 = new System.Windows.Forms.Button();
            this.btn查看签名 = new System.Windows.Forms.Button();
            this.btn签名文件 = new System.Windows.Forms.Button();
            this.txt签名内容 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn打开RSC文件);
            this.groupBox1.Controls.Add(this.txtRSC文件路径);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择一个RSC文件 [ASCII编码文件]";
            // 
            // btn打开RSC文件
            // 
            this.btn打开RSC文件.Location = new System.Drawing.Point(251, 22);
            this.btn打开RSC文件.Name = "btn打开RSC文件";
            this.btn打开RSC文件.Size = new System.Drawing.Size(75, 23);
            this.btn打开RSC文件.TabIndex = 3;
            this.btn打开RSC文件.Text = "打开(&O)";
            this.btn打开RSC文件.UseVisualStyleBackColor = true;
            this.btn打开RSC文件.Click += new System.EventHandler(this.btn打开RSC文件_Click);
            // 
            // txtRSC文件路径
            // 
            this.txtRSC文件路径.Location = new System.Drawing.Point(6, 24);
            this.txtRSC文件路径.Name = "txtRSC文件路径";
            this.txtRSC文件路径.Size = new System.Drawing.Size(239, 21);
            this.txtRSC文件路径.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn关于);
            this.groupBox2.Controls.Add(this.btn删除签名);
            this.groupBox2.Controls.Add(this.btn查看签名);
            this.groupBox2.Controls.Add(this.btn签名文件);
            this.groupBox2.Controls.Add(this.txt签名内容);
            this.groupBox2.Location = new System.Drawing.Point(12, 76);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(332, 137);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请输入要签名的内容";
            // 
            // btn关于
            // 
            this.btn关于.Location = new System.Drawing.Point(251, 107);
            this.btn关于.Name = "btn关于";
            this.btn关于.Size = new System.Drawing.Size(75, 23);
            this.btn关于.TabIndex = 5;
            this.btn关于.Text = "关于(&A)";
            this.btn关于.UseVisualStyleBackColor = true;
            this.btn关于.Click += new System.EventHandler(this.btn关于_Click);
            // 
            // btn删除签名
            // 
            this.btn删除签名.Location = new System.Drawing.Point(251, 78);
            this.btn删除签名.Name = "btn删除签名";
            this.btn删除签名.Size = new System.Drawing.Size(75, 23);
            this.btn删除签名.TabIndex = 4;
            this.btn删除签名.Text = "删除(&D)";
            this.btn删除签名.UseVisualStyleBackColor = true;
            this.btn删除签名.Click += new System.EventHandler(this.btn删除签名_Click);
            // 
            // btn查看签名
            // 
            this.btn查看签名.Location = new System.Drawing.Point(251, 49);
            this.btn查看签名.Name = "btn查看签名";
            this.btn查看签名.Size = new System.Drawing.Size(75, 23);
            this.btn查看签名.TabIndex = 3;
            this.btn查看签名.Text = "查看(&V)";
            this.btn查看签名.UseVisualStyleBackColor = true;
            this.btn查看签名.Click += new System.EventHandler(this.btn查看签名_Click);
            // 
            // btn签名文件
            // 
            this.btn签名文件.Location = new System.Drawing.Point(251, 20);
            this.btn签名文件.Name = "btn签名文件";
            this.btn签名文件.Size = new System.Drawing.Size(75, 23);
            this.btn签名文件.TabIndex = 2;
            this.btn签名文件.Text = "签名(&S)";
            this.btn签名文件.UseVisualStyleBackColor = true;
            this.btn签名文件.Click += new System.EventHandler(this.btn签名文件_Click);
            // 
            // txt签名内容
            // 
            this.txt签名内容.Location = new System.Drawing.Point(6, 20);
            this.txt签名内容.MaxLength = 200;
            this.txt签名内容.Multiline = true;
            this.txt签名内容.Name = "txt签名内容";
            this.txt签名内容.Size = new System.Drawing.Size(239, 110);
            this.txt签名内容.TabIndex = 0;
            this.txt签名内容.Text = "如果输入不了中文\r\n请按 Ctrl + 空格\r\n最好使用中文信息，不要输入英文，\r\n数字。如果输入这些，别人16进制\r\n就可以很直观的看到，所以还是用" +
                "\r\n中文吧。最大输入：90个中文\r\n\r\n示例作者 2009.06.20 编写";
            this.txt签名内容.Click += new System.EventHandler(this.txt签名内容_Click);
            // 
            // rscSignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 223);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "rscSignForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "R** Sign RSC文件签名 by 示例作者";
            this.Load += new System.EventHandler(this.rscSignForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn打开RSC文件;
        private System.Windows.Forms.TextBox txtRSC文件路径;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn关于;
        private System.Windows.Forms.Button btn删除签名;
        private System.Windows.Forms.Button btn查看签名;
        private System.Windows.Forms.Button btn签名文件;
        private System.Windows.Forms.TextBox txt签名内容;
    }
}
