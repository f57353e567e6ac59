namespace SelbeVia
{
    partial class RscToIct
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RscToIct));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn打开英文版RSC = new System.Windows.Forms.Button();
            this.txt英文版RSC路径 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn打开汉化版RSC = new System.Windows.Forms.Button();
            this.txt汉化版RSC路径 = new System.Windows.Forms.TextBox();
            this.btn导出字典 = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1删除 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除选中SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除左右全部相同项AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.lbl英文资源 = new System.Windows.Forms.Label();
            this.lbl中文资源 = new System.Windows.Forms.Label();
            this.txtEN = new System.Windows.Forms.TextBox();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.btn修改 = new System.Windows.Forms.Button();
            this.btn删除 = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除选中SToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.删除全部相同AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn帮助 = new System.Windows.Forms.Button();
            this.checkBox导出全部翻译 = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn打开英文版RSC);
            this.groupBox1.Controls.Add(this.txt英文版RSC路径);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(367, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择英文版 R** 文件 版本号要相同";
            // 
            // btn打开英文版RSC
            // 
            this.btn打开英文版RSC.Location = new System.Drawing.Point(286, 18);
            this.btn打开英文版RSC.Name = "btn打开英文版RSC";
            this.btn打开英文版RSC.Size = new System.Drawing.Size(75, 23);
            this.btn打开英文版RSC.TabIndex = 2;
            this.btn打开英文版RSC.Text = "选择(&Y)";
            this.btn打开英文版RSC.UseVisualStyleBackColor = true;
            this.btn打开英文版RSC.Click += new System.EventHandler(this.btn打开英文版RSC_Click);
            // 
            // txt英文版RSC路径
            // 
            this.txt英文版RSC路径.Location = new System.Drawing.Point(6, 20);
            this.txt英文版RSC路径.Name = "txt英文版RSC路径";
            this.txt英文版RSC路径.ReadOnly = true;
            this.txt英文版RSC路径.Size = new System.Drawing.Size(274, 21);
            this.txt英文版RSC路径.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn打开汉化版RSC);
            this.groupBox2.Controls.Add(this.txt汉化版RSC路径);
            this.groupBox2.Location = new System.Drawing.Point(12, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(367, 52);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "请选择汉化版 R** 文件 版本号要相同";
            // 
            // btn打开汉化版RSC
            // 
            this.btn打开汉化版RSC.Location = new System.Drawing.Point(286, 18);
            this.btn打开汉化版RSC.Name = "btn打开汉化版RSC";
            this.btn打开汉化版RSC.Size = new System.Drawing.Size(75, 23);
            this.btn打开汉化版RSC.TabIndex = 3;
            this.btn打开汉化版RSC.Text = "选择(&O)";
            this.btn打开汉化版RSC.UseVisualStyleBackColor = true;
            this.btn打开汉化版RSC.Click += new System.EventHandler(this.btn打开汉化版RSC_Click);
            // 
            // txt汉化版RSC路径
            // 
            this.txt汉化版RSC路径.Location = new System.Drawing.Point(6, 20);
            this.txt汉化版RSC路径.Name = "txt汉化版RSC路径";
            this.txt汉化版RSC路径.ReadOnly = true;
            this.txt汉化版RSC路径.Size = new System.Drawing.Size(274, 21);
            this.txt汉化版RSC路径.TabIndex = 1;
            // 
            // btn导出字典
            // 
            this.btn导出字典.Location = new System.Drawing.Point(298, 128);
            this.btn导出字典.Name = "btn导出字典";
            this.btn导出字典.Size = new System.Drawing.Size(75, 23);
            this.btn导出字典.TabIndex = 4;
            this.btn导出字典.Text = "导出字典";
            this.btn导出字典.UseVisualStyleBackColor = true;
            this.btn导出字典.Click += new System.EventHandler(this.btn导出字典_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(12, 160);
            this.listBox1.Name = "listBox1";
            this.listBox1.ScrollAlwaysVisible = true;
            this.listBox1.Size = new System.Drawing.Size(180, 316);
            this.listBox1.TabIndex = 5;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1删除,
            this.删除SToolStripMenuItem,
            this.修改SToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 92);
            // 
            // toolStripMenuItem1删除
            // 
            this.toolStripMenuItem1删除.Name = "toolStripMenuItem1删除";
            this.toolStripMenuItem1删除.Size = new System.Drawing.Size(112, 22);
            this.toolStripMenuItem1删除.Text = "删除(&D)";
            this.toolStripMenuItem1删除.ToolTipText = "当您选中一条要删除内容时，按“回车键”也可以删除！";
            this.toolStripMenuItem1删除.Click += new System.EventHandler(this.toolStripMenuItem1删除_Click);
            // 
            // 删除SToolStripMenuItem
            // 
            this.删除SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除选中SToolStripMenuItem,
            this.删除左右全部相同项AToolStripMenuItem});
            this.删除SToolStripMenuItem.Name = "删除SToolStripMenuItem";
            this.删除SToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.删除SToolStripMenuItem.Text = "删除(&R)";
            // 
            // 删除选中SToolStripMenuItem
            // 
            this.删除选中SToolStripMenuItem.Name = "删除选中SToolStripMenuItem";
            this.删除选中SToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.删除选中SToolStripMenuItem.Text = "删除选中(&S)";
            this.删除选中SToolStripMenuItem.Click += new System.EventHandler(this.删除选中SToolStripMenuItem_Click);
            // 
            // 删除左右全部相同项AToolStripMenuItem
            // 
            this.删除左右全部相同项AToolStripMenuItem.Name = "删除左右全部相同项AToolStripMenuItem";
            this.删除左右全部相同项AToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.删除左右全部相同项AToolStripMenuItem.Text = "删除全部相同(&A)";
            this.删除左右全部相同项AToolStripMenuItem.Click += new System.EventHandler(this.删除左右全部相同项AToolStripMenuItem_Click);
            // 
            // 修改SToolStripMenuItem
            // 
            this.修改SToolStripMenuItem.Name = "修改SToolStripMenuItem";
            this.修改SToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.修改SToolStripMenuItem.Text = "修改(&S)";
            this.修改SToolStripMenuItem.Click += new System.EventHandler(this.修改SToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            this.帮助HToolStripMenuItem.Click += new System.EventHandler(this.帮助HToolStripMenuItem_Click);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 12;
            this.listBox2.Location = new System.Drawing.Point(199, 160);
            this.listBox2.Name = "listBox2";
            this.listBox2.ScrollAlwaysVisible = true;
            this.listBox2.Size = new System.Drawing.Size(180, 316);
            this.listBox2.TabIndex = 5;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            this.listBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox2_KeyDown);
            // 
            // lbl英文资源
            // 
            this.lbl英文资源.AutoSize = true;
            this.lbl英文资源.Location = new System.Drawing.Point(14, 482);
            this.lbl英文资源.Name = "lbl英文资源";
            this.lbl英文资源.Size = new System.Drawing.Size(0, 12);
            this.lbl英文资源.TabIndex = 6;
            // 
            // lbl中文资源
            // 
            this.lbl中文资源.AutoSize = true;
            this.lbl中文资源.Location = new System.Drawing.Point(200, 483);
            this.lbl中文资源.Name = "lbl中文资源";
            this.lbl中文资源.Size = new System.Drawing.Size(0, 12);
            this.lbl中文资源.TabIndex = 6;
            // 
            // txtEN
            // 
            this.txtEN.Location = new System.Drawing.Point(13, 157);
            this.txtEN.Name = "txtEN";
            this.txtEN.Size = new System.Drawing.Size(180, 21);
            this.txtEN.TabIndex = 7;
            this.txtEN.Visible = false;
            this.txtEN.Click += new System.EventHandler(this.txtEN_Click);
            // 
            // txtCH
            // 
            this.txtCH.Location = new System.Drawing.Point(199, 157);
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(180, 21);
            this.txtCH.TabIndex = 7;
            this.txtCH.Visible = false;
            this.txtCH.Click += new System.EventHandler(this.txtCH_Click);
            // 
            // btn修改
            // 
            this.btn修改.Location = new System.Drawing.Point(12, 128);
            this.btn修改.Name = "btn修改";
            this.btn修改.Size = new System.Drawing.Size(75, 23);
            this.btn修改.TabIndex = 8;
            this.btn修改.Text = "修改(&S)";
            this.btn修改.UseVisualStyleBackColor = true;
            this.btn修改.Visible = false;
            this.btn修改.Click += new System.EventHandler(this.btn修改_Click);
            // 
            // btn删除
            // 
            this.btn删除.ContextMenuStrip = this.contextMenuStrip2;
            this.btn删除.Location = new System.Drawing.Point(93, 128);
            this.btn删除.Name = "btn删除";
            this.btn删除.Size = new System.Drawing.Size(75, 23);
            this.btn删除.TabIndex = 8;
            this.btn删除.Text = "删除(&D)";
            this.btn删除.UseVisualStyleBackColor = true;
            this.btn删除.Visible = false;
            this.btn删除.Click += new System.EventHandler(this.btn删除_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除选中SToolStripMenuItem1,
            this.删除全部相同AToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(161, 48);
            // 
            // 删除选中SToolStripMenuItem1
            // 
            this.删除选中SToolStripMenuItem1.Name = "删除选中SToolStripMenuItem1";
            this.删除选中SToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.删除选中SToolStripMenuItem1.Text = "删除选中(&S)";
            this.删除选中SToolStripMenuItem1.ToolTipText = "当您选中一条要删除内容时，按“回车键”也可以删除！";
            this.删除选中SToolStripMenuItem1.Click += new System.EventHandler(this.删除选中SToolStripMenuItem1_Click);
            // 
            // 删除全部相同AToolStripMenuItem
            // 
            this.删除全部相同AToolStripMenuItem.Name = "删除全部相同AToolStripMenuItem";
            this.删除全部相同AToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.删除全部相同AToolStripMenuItem.Text = "删除全部相同(&A)";
            this.删除全部相同AToolStripMenuItem.Click += new System.EventHandler(this.删除全部相同AToolStripMenuItem_Click);
            // 
            // btn帮助
            // 
            this.btn帮助.Location = new System.Drawing.Point(217, 128);
            this.btn帮助.Name = "btn帮助";
            this.btn帮助.Size = new System.Drawing.Size(75, 23);
            this.btn帮助.TabIndex = 8;
            this.btn帮助.Text = "帮助(&H)";
            this.btn帮助.UseVisualStyleBackColor = true;
            this.btn帮助.Click += new System.EventHandler(this.btn帮助_Click);
            // 
            // checkBox导出全部翻译
            // 
            this.checkBox导出全部翻译.AutoSize = true;
            this.checkBox导出全部翻译.Location = new System.Drawing.Point(13, 134);
            this.checkBox导出全部翻译.Name = "checkBox导出全部翻译";
            this.checkBox导出全部翻译.Size = new System.Drawing.Size(96, 16);
            this.checkBox导出全部翻译.TabIndex = 9;
            this.checkBox导出全部翻译.Text = "导出全部翻译";
            this.checkBox导出全部翻译.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(402, 453);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // RscToIct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 501);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox导出全部翻译);
            this.Controls.Add(this.lbl中文资源);
            this.Controls.Add(this.lbl英文资源);
            this.Controls.Add(this.btn帮助);
            this.Controls.Add(this.btn删除);
            this.Controls.Add(this.btn修改);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.txtEN);
            this.Controls.Add(this.txtCH);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btn导出字典);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "RscToIct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " RSC 提取字典";
            this.Load += new System.EventHandler(this.RscToIct_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn打开英文版RSC;
        private System.Windows.Forms.TextBox txt英文版RSC路径;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn打开汉化版RSC;
        private System.Windows.Forms.TextBox txt汉化版RSC路径;
        private System.Windows.Forms.Button btn导出字典;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label lbl英文资源;
        private System.Windows.Forms.Label lbl中文资源;
        private System.Windows.Forms.TextBox txtEN;
        private System.Windows.Forms.TextBox txtCH;
        private System.Windows.Forms.Button btn修改;
        private System.Windows.Forms.Button btn删除;
        private System.Windows.Forms.Button btn帮助;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 修改SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除选中SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除左右全部相同项AToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 删除选中SToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 删除全部相同AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1删除;
        private System.Windows.Forms.CheckBox checkBox导出全部翻译;
        private System.Windows.Forms.Button button1;
    }
}
