using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 脱壳加壳：选择的 EXE/DLL 在 thr 线程上用 EXEtoICTForm.exeup自动脱壳函数 脱壳
    /// </summary>
    public class EXEup : Form
    {
        private IContainer components = null;
        private Thread thr; //脱壳线程
        private string[] files = new string[0]; //选择的文件，列表只显示结果
        private ListBox listBox文件;
        private Button btn选择文件;
        private Button btn脱壳;

        public EXEup()
        {
            // Turning off cross-thread checks lets the 脱壳 thread write listBox文件 and btn脱壳
            // directly.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }

        private void btn选择文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "S60 3rd exe file(*.exe)|*.exe|S60 3rd dll file(*.dll)|*.dll";
            openDialog.Multiselect = true;
            openDialog.Title = "请选择要脱壳的文件：";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                files = openDialog.FileNames;
                listBox文件.Items.Clear();
                listBox文件.Items.AddRange(files);
            }
        }

        private void btn脱壳_Click(object sender, EventArgs e)
        {
            btn脱壳.Enabled = false;
            thr = new Thread(脱壳);
            // A background thread, so closing the application does not wait for it.
            thr.IsBackground = true;
            thr.Start();
        }

        private void 脱壳()
        {
            for (int i = 0; i < files.Length; i++)
            {
                string path = files[i];
                // The flag is shared, so it is reset before each file to make each list entry
                // reflect only that file.
                exehh.is用户是否脱壳了文件 = false;
                EXEtoICTForm.exeup自动脱壳函数(path);
                // Item i matches files[i] because the list is refilled from files whenever files
                // is set.
                listBox文件.Items[i] = (exehh.is用户是否脱壳了文件 ? "已脱壳：" : "无需脱壳：") + path;
            }
            btn脱壳.Enabled = true;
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
            this.listBox文件 = new System.Windows.Forms.ListBox();
            this.btn选择文件 = new System.Windows.Forms.Button();
            this.btn脱壳 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox文件
            // 
            this.listBox文件.Location = new System.Drawing.Point(12, 12);
            this.listBox文件.Name = "listBox文件";
            this.listBox文件.Size = new System.Drawing.Size(420, 160);
            this.listBox文件.TabIndex = 0;
            // 
            // btn选择文件
            // 
            this.btn选择文件.Location = new System.Drawing.Point(276, 180);
            this.btn选择文件.Name = "btn选择文件";
            this.btn选择文件.Size = new System.Drawing.Size(75, 23);
            this.btn选择文件.TabIndex = 1;
            this.btn选择文件.Text = "文件(&F)";
            this.btn选择文件.Click += new System.EventHandler(this.btn选择文件_Click);
            // 
            // btn脱壳
            // 
            this.btn脱壳.Location = new System.Drawing.Point(357, 180);
            this.btn脱壳.Name = "btn脱壳";
            this.btn脱壳.Size = new System.Drawing.Size(75, 23);
            this.btn脱壳.TabIndex = 2;
            this.btn脱壳.Text = "脱壳(&U)";
            this.btn脱壳.Click += new System.EventHandler(this.btn脱壳_Click);
            // 
            // EXEup
            // 
            this.ClientSize = new System.Drawing.Size(444, 215);
            this.Controls.Add(this.listBox文件);
            this.Controls.Add(this.btn选择文件);
            this.Controls.Add(this.btn脱壳);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EXEup";
            this.Text = "脱壳加壳";
            this.ResumeLayout(false);
        }
    }
}
