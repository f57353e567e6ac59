/*
 * Implements a local registration check. A 16-character machine code comes from the machine name,
 * user name and OS version, and the expected key is the MD5 hex of that code followed by
 * Set.isMD5. 检查注册 computes both, compares them with Regist.txt beside the program and stores the
 * results in MainForm's static fields. The dialog shows the machine code and, on a matching entry,
 * writes the key to that file; the constructor reads MainForm.regpcuid, so 检查注册 must have run
 * first.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 软件注册：注册码为机器码加 Set.isMD5 的 MD5
    /// </summary>
    public class RegistForm : Form
    {
        private static string RegistPath = Application.StartupPath + "\\Regist.txt";
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox txt机器码;
        private TextBox txt注册码;
        private Button btn注册;

        public RegistForm()
        {
            InitializeComponent();
            txt机器码.Text = MainForm.regpcuid;
        }

        public static string MD5(string text)
        {
            byte[] hash = new MD5CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(text));
            // BitConverter gives uppercase pairs joined by dashes; removing the dashes leaves 32
            // uppercase hex characters, so a typed key must match case exactly.
            return BitConverter.ToString(hash).Replace("-", "");
        }

        /// <summary>
        /// 机器码：不使用 WMI（Mono 没有 System.Management），由计算机名、用户名和系统版本计算
        /// </summary>
        public static string 机器码()
        {
            // Keeps the first 16 of the 32 hex digits; the code changes if any of the three inputs
            // changes, such as a renamed computer.
            return MD5(Environment.MachineName + Environment.UserName + Environment.OSVersion.VersionString).Substring(0, 16);
        }

        /// <summary>
        /// 启动时检查保存的注册码
        /// </summary>
        public static void 检查注册()
        {
            MainForm.regpcuid = 机器码();
            MainForm.ismd5num = MD5(MainForm.regpcuid + Set.isMD5);
            // A missing file gives "", which never equals a 32-character hash, so the program
            // counts as unregistered; Trim drops a trailing newline.
            MainForm.registnum = File.Exists(RegistPath) ? File.ReadAllText(RegistPath).Trim() : "";
            MainForm.isregist = MainForm.registnum == MainForm.ismd5num;
        }

        private void btn注册_Click(object sender, EventArgs e)
        {
            // Compared with the key computed by 检查注册.
            if (txt注册码.Text.Trim() != MainForm.ismd5num)
            {
                MessageBox.Show("注册码错误！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MainForm.registnum = txt注册码.Text.Trim();
            MainForm.isregist = true;
            File.WriteAllText(RegistPath, MainForm.registnum);
            MessageBox.Show("注册成功！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt机器码 = new System.Windows.Forms.TextBox();
            this.txt注册码 = new System.Windows.Forms.TextBox();
            this.btn注册 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "机器码：";
            // 
            // txt机器码
            // 
            this.txt机器码.Location = new System.Drawing.Point(80, 12);
            this.txt机器码.Name = "txt机器码";
            this.txt机器码.ReadOnly = true;
            this.txt机器码.Size = new System.Drawing.Size(260, 21);
            this.txt机器码.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "注册码：";
            // 
            // txt注册码
            // 
            this.txt注册码.Location = new System.Drawing.Point(80, 42);
            this.txt注册码.Name = "txt注册码";
            this.txt注册码.Size = new System.Drawing.Size(260, 21);
            this.txt注册码.TabIndex = 1;
            // 
            // btn注册
            // 
            this.btn注册.Location = new System.Drawing.Point(265, 72);
            this.btn注册.Name = "btn注册";
            this.btn注册.Size = new System.Drawing.Size(75, 23);
            this.btn注册.TabIndex = 2;
            this.btn注册.Text = "注册(&R)";
            this.btn注册.Click += new System.EventHandler(this.btn注册_Click);
            // 
            // RegistForm
            // 
            this.ClientSize = new System.Drawing.Size(354, 107);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt机器码);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt注册码);
            this.Controls.Add(this.btn注册);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RegistForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
