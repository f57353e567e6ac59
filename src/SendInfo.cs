/*
 * A feedback dialog checks that the name and content are filled and that the mail address contains
 * '@' and '.'. It then joins the three fields into one text and writes it as UTF-8 to SendInfo.txt
 * in the program directory. Both the text and that path go to DdictSend.sendsmtp, and the dialog
 * closes only when that call returns true; otherwise it stays open with the input intact.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 测试意见：姓名、邮件和内容用 DdictSend.sendsmtp 发送，内容同时作为附件
    /// </summary>
    public class SendInfo : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox txt姓名;
        private TextBox txt邮件;
        private TextBox txt内容;
        private Button btn发送;

        public SendInfo()
        {
            InitializeComponent();
        }

        private void btn发送_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only entries count as empty; the mail field is not trimmed.
            if (txt姓名.Text.Trim() == "" || txt内容.Text.Trim() == "")
            {
                MessageBox.Show("请输入您的姓名和意见内容！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Only the presence of both characters is checked, in any order.
            if (txt邮件.Text.IndexOf("@") == -1 || txt邮件.Text.IndexOf(".") == -1)
            {
                MessageBox.Show("您输入的邮件地址错误！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string info = "姓名：" + txt姓名.Text + "\n邮件：" + txt邮件.Text + "\n\n" + txt内容.Text;
            string path = Application.StartupPath + "\\SendInfo.txt";
            // Each send overwrites the previous feedback file.
            File.WriteAllText(path, info, Encoding.UTF8);
            if (DdictSend.sendsmtp("测试意见", info, path, txt姓名.Text))
            {
                MessageBox.Show("发送成功！感谢您的意见！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
            }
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt姓名 = new System.Windows.Forms.TextBox();
            this.txt邮件 = new System.Windows.Forms.TextBox();
            this.txt内容 = new System.Windows.Forms.TextBox();
            this.btn发送 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "姓名：";
            // 
            // txt姓名
            // 
            this.txt姓名.Location = new System.Drawing.Point(60, 12);
            this.txt姓名.Name = "txt姓名";
            this.txt姓名.Size = new System.Drawing.Size(300, 21);
            this.txt姓名.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "邮件：";
            // 
            // txt邮件
            // 
            this.txt邮件.Location = new System.Drawing.Point(60, 39);
            this.txt邮件.Name = "txt邮件";
            this.txt邮件.Size = new System.Drawing.Size(300, 21);
            this.txt邮件.TabIndex = 1;
            // 
            // txt内容
            // 
            this.txt内容.Location = new System.Drawing.Point(12, 66);
            this.txt内容.Multiline = true;
            this.txt内容.Name = "txt内容";
            this.txt内容.Size = new System.Drawing.Size(348, 120);
            this.txt内容.TabIndex = 2;
            // 
            // btn发送
            // 
            this.btn发送.Location = new System.Drawing.Point(285, 192);
            this.btn发送.Name = "btn发送";
            this.btn发送.Size = new System.Drawing.Size(75, 23);
            this.btn发送.TabIndex = 3;
            this.btn发送.Text = "发送(&S)";
            this.btn发送.Click += new System.EventHandler(this.btn发送_Click);
            // 
            // SendInfo
            // 
            this.ClientSize = new System.Drawing.Size(372, 227);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt姓名);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt邮件);
            this.Controls.Add(this.txt内容);
            this.Controls.Add(this.btn发送);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SendInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "测试意见";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
