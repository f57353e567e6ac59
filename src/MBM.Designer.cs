namespace SelbeVia
{
    partial class MBM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBM));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn选择MBM文件 = new System.Windows.Forms.Button();
            this.txtMBM路径 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn选择MBM文件);
            this.groupBox1.Controls.Add(this.txtMBM路径);
            this.groupBox1.Location = new System.Drawing.Point(13, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 57);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择MBM文件-解包MBM文件";
            // 
            // btn选择MBM文件
            // 
            this.btn选择MBM文件.Location = new System.Drawing.Point(231, 21);
            this.btn选择MBM文件.Name = "btn选择MBM文件";
            this.btn选择MBM文件.Size = new System.Drawing.Size(30, 21);
            this.btn选择MBM文件.TabIndex = 1;
            this.btn选择MBM文件.Text = "...";
            this.btn选择MBM文件.UseVisualStyleBackColor = true;
            this.btn选择MBM文件.Click += new System.EventHandler(this.btn选择MBM文件_Click);
            // 
            // txtMBM路径
            // 
            this.txtMBM路径.Location = new System.Drawing.Point(7, 21);
            this.txtMBM路径.Name = "txtMBM路径";
            this.txtMBM路径.Size = new System.Drawing.Size(218, 21);
            this.txtMBM路径.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(24, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 142);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mbm 解压缩-V-2009.08.02\r\n用法：\r\n打开一个MBM文件，软件会自动把您选择的MBM\r\n文件复制到C:\\下进行解压,这" +
                "时您可以直接修改\r\n文件夹下面的图片文件\r\n最后运行打包MBM批量命令文件即可\r\n生成文件：\r\n打开一个MBM文件后，会在C:\\M" +
                "BM同名目录下\r\n生成两个批量文件。\r\n解包MBM批量命令.bat\r\n打包MBM批量命令.bat";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MBM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 228);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MBM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MBM 汉化";
            this.Load += new System.EventHandler(this.MBM_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn选择MBM文件;
        private System.Windows.Forms.TextBox txtMBM路径;
        private System.Windows.Forms.Label label1;
    }
}
