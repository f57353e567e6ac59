using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 开始汉化：从 ddict.intex 开始逐行输入译文，写入 ddict.ch 和 ddict.chleng，由主窗体的 timer1 写回列表
    /// </summary>
    public class ListEditRsc : Form
    {
        private IContainer components = null;
        private Label lbl序号;
        private TextBox txt原文;
        private TextBox txt译文;
        private Button btn上一条;
        private Button btn下一条;
        private Button btn关闭;

        public ListEditRsc()
        {
            InitializeComponent();
        }

        private void ListEditRsc_Load(object sender, EventArgs e)
        {
            if (ddict.en.Count == 0)
            {
                MessageBox.Show("列表无资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
                return;
            }
            显示(ddict.intex);
        }

        private void 显示(int row)
        {
            ddict.intex = Math.Max(0, Math.Min(row, ddict.en.Count - 1));
            lbl序号.Text = (ddict.intex + 1) + " / " + ddict.en.Count;
            txt原文.Text = ddict.en[ddict.intex].ToString();
            txt译文.Text = ddict.ch[ddict.intex].ToString();
            txt译文.Focus();
        }

        private void 保存译文()
        {
            string chinese = txt译文.Text;
            string english = ddict.en[ddict.intex].ToString();
            if (chinese == "" || chinese == ddict.ch[ddict.intex].ToString())
            {
                return;
            }
            // EXE 和 U码 RSC 的译文不能比原文长
            if ((ddict.filetype == "errorexe" || ddict.filetype == "erroruincode") && chinese.Length > english.Length)
            {
                chinese = chinese.Substring(0, english.Length);
            }
            ddict.ch[ddict.intex] = chinese;
            ddict.chleng[ddict.intex] = MainForm.译文长度(chinese);
            ddict.isreadch = true;
        }

        private void btn上一条_Click(object sender, EventArgs e)
        {
            保存译文();
            显示(ddict.intex - 1);
        }

        private void btn下一条_Click(object sender, EventArgs e)
        {
            保存译文();
            显示(ddict.intex + 1);
        }

        private void btn关闭_Click(object sender, EventArgs e)
        {
            保存译文();
            Close();
        }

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
            this.lbl序号 = new System.Windows.Forms.Label();
            this.txt原文 = new System.Windows.Forms.TextBox();
            this.txt译文 = new System.Windows.Forms.TextBox();
            this.btn上一条 = new System.Windows.Forms.Button();
            this.btn下一条 = new System.Windows.Forms.Button();
            this.btn关闭 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl序号
            // 
            this.lbl序号.AutoSize = true;
            this.lbl序号.Location = new System.Drawing.Point(12, 9);
            this.lbl序号.Name = "lbl序号";
            // 
            // txt原文
            // 
            this.txt原文.Location = new System.Drawing.Point(12, 28);
            this.txt原文.Multiline = true;
            this.txt原文.Name = "txt原文";
            this.txt原文.ReadOnly = true;
            this.txt原文.Size = new System.Drawing.Size(400, 60);
            this.txt原文.TabIndex = 0;
            // 
            // txt译文
            // 
            this.txt译文.Location = new System.Drawing.Point(12, 94);
            this.txt译文.Multiline = true;
            this.txt译文.Name = "txt译文";
            this.txt译文.Size = new System.Drawing.Size(400, 60);
            this.txt译文.TabIndex = 1;
            // 
            // btn上一条
            // 
            this.btn上一条.Location = new System.Drawing.Point(175, 162);
            this.btn上一条.Name = "btn上一条";
            this.btn上一条.Size = new System.Drawing.Size(75, 23);
            this.btn上一条.TabIndex = 3;
            this.btn上一条.Text = "上一条(&P)";
            this.btn上一条.Click += new System.EventHandler(this.btn上一条_Click);
            // 
            // btn下一条
            // 
            this.btn下一条.Location = new System.Drawing.Point(256, 162);
            this.btn下一条.Name = "btn下一条";
            this.btn下一条.Size = new System.Drawing.Size(75, 23);
            this.btn下一条.TabIndex = 2;
            this.btn下一条.Text = "下一条(&N)";
            this.btn下一条.Click += new System.EventHandler(this.btn下一条_Click);
            // 
            // btn关闭
            // 
            this.btn关闭.Location = new System.Drawing.Point(337, 162);
            this.btn关闭.Name = "btn关闭";
            this.btn关闭.Size = new System.Drawing.Size(75, 23);
            this.btn关闭.TabIndex = 4;
            this.btn关闭.Text = "关闭(&C)";
            this.btn关闭.Click += new System.EventHandler(this.btn关闭_Click);
            // 
            // ListEditRsc
            // 
            this.AcceptButton = this.btn下一条;
            this.ClientSize = new System.Drawing.Size(424, 197);
            this.Controls.Add(this.lbl序号);
            this.Controls.Add(this.txt原文);
            this.Controls.Add(this.txt译文);
            this.Controls.Add(this.btn上一条);
            this.Controls.Add(this.btn下一条);
            this.Controls.Add(this.btn关闭);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ListEditRsc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "开始汉化";
            this.Load += new System.EventHandler(this.ListEditRsc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
