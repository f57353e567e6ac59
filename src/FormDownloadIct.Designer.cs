namespace SelbeVia
{
    partial class FormDownloadIct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadIct));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btn获取ftp字典列表 = new System.Windows.Forms.Button();
            this.btn下载字典 = new System.Windows.Forms.Button();
            this.lblallict = new System.Windows.Forms.Label();
            this.txturl = new System.Windows.Forms.TextBox();
            this.txt搜索 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(444, 208);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // btn获取ftp字典列表
            // 
            this.btn获取ftp字典列表.Location = new System.Drawing.Point(331, 226);
            this.btn获取ftp字典列表.Name = "btn获取ftp字典列表";
            this.btn获取ftp字典列表.Size = new System.Drawing.Size(125, 23);
            this.btn获取ftp字典列表.TabIndex = 1;
            this.btn获取ftp字典列表.Text = "获取 ftp 字典列表";
            this.btn获取ftp字典列表.UseVisualStyleBackColor = true;
            this.btn获取ftp字典列表.Click += new System.EventHandler(this.btn获取ftp字典列表_Click);
            // 
            // btn下载字典
            // 
            this.btn下载字典.Location = new System.Drawing.Point(331, 256);
            this.btn下载字典.Name = "btn下载字典";
            this.btn下载字典.Size = new System.Drawing.Size(125, 23);
            this.btn下载字典.TabIndex = 2;
            this.btn下载字典.Text = "下载选中字典";
            this.btn下载字典.UseVisualStyleBackColor = true;
            this.btn下载字典.Click += new System.EventHandler(this.btn下载字典_Click);
            // 
            // lblallict
            // 
            this.lblallict.AutoSize = true;
            this.lblallict.Location = new System.Drawing.Point(10, 263);
            this.lblallict.Name = "lblallict";
            this.lblallict.Size = new System.Drawing.Size(119, 12);
            this.lblallict.TabIndex = 3;
            this.lblallict.Text = "Ftp 共 0 个字典文件";
            // 
            // txturl
            // 
            this.txturl.Location = new System.Drawing.Point(12, 228);
            this.txturl.Name = "txturl";
            this.txturl.Size = new System.Drawing.Size(313, 21);
            this.txturl.TabIndex = 4;
            // 
            // txt搜索
            // 
            this.txt搜索.Location = new System.Drawing.Point(211, 257);
            this.txt搜索.Name = "txt搜索";
            this.txt搜索.Size = new System.Drawing.Size(114, 21);
            this.txt搜索.TabIndex = 5;
            this.txt搜索.TextChanged += new System.EventHandler(this.txt搜索_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(164, 263);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "搜索：";
            // 
            // FormDownloadIct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 287);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt搜索);
            this.Controls.Add(this.txturl);
            this.Controls.Add(this.lblallict);
            this.Controls.Add(this.btn下载字典);
            this.Controls.Add(this.btn获取ftp字典列表);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormDownloadIct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载字典";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button btn获取ftp字典列表;
        private System.Windows.Forms.Button btn下载字典;
        private System.Windows.Forms.Label lblallict;
        private System.Windows.Forms.TextBox txturl;
        private System.Windows.Forms.TextBox txt搜索;
        private System.Windows.Forms.Label label1;
    }
}
