using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 选择软件自带字典，写入 Set.DdictPath 和 MySet.xml
    /// </summary>
    public class FormAddIct : Form
    {
        private IContainer components = null;
        private TextBox txt字典路径;
        private Button btn选择字典;
        private Button btn确定;

        public FormAddIct()
        {
            InitializeComponent();
            // Starts from the current path, so confirming without choosing keeps it.
            txt字典路径.Text = Set.DdictPath;
        }

        private void btn选择字典_Click(object sender, EventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "字典文件(*.ict)|*.ict";
            openDialog.Title = "请选择您的字典文件：";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                txt字典路径.Text = openDialog.FileName;
            }
        }

        private void btn确定_Click(object sender, EventArgs e)
        {
            // The text box value is stored in memory and in the settings file exactly as typed,
            // even when empty.
            Set.DdictPath = txt字典路径.Text;
            SetLz.写入设置("DdictPath", Set.DdictPath);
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
            this.txt字典路径 = new System.Windows.Forms.TextBox();
            this.btn选择字典 = new System.Windows.Forms.Button();
            this.btn确定 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txt字典路径
            // 
            this.txt字典路径.Location = new System.Drawing.Point(12, 14);
            this.txt字典路径.Name = "txt字典路径";
            this.txt字典路径.Size = new System.Drawing.Size(300, 21);
            this.txt字典路径.TabIndex = 0;
            // 
            // btn选择字典
            // 
            this.btn选择字典.Location = new System.Drawing.Point(318, 12);
            this.btn选择字典.Name = "btn选择字典";
            this.btn选择字典.Size = new System.Drawing.Size(75, 23);
            this.btn选择字典.TabIndex = 1;
            this.btn选择字典.Text = "字典(&F)";
            this.btn选择字典.Click += new System.EventHandler(this.btn选择字典_Click);
            // 
            // btn确定
            // 
            this.btn确定.Location = new System.Drawing.Point(318, 44);
            this.btn确定.Name = "btn确定";
            this.btn确定.Size = new System.Drawing.Size(75, 23);
            this.btn确定.TabIndex = 2;
            this.btn确定.Text = "确定(&O)";
            this.btn确定.Click += new System.EventHandler(this.btn确定_Click);
            // 
            // FormAddIct
            // 
            this.ClientSize = new System.Drawing.Size(405, 79);
            this.Controls.Add(this.txt字典路径);
            this.Controls.Add(this.btn选择字典);
            this.Controls.Add(this.btn确定);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormAddIct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择软件自带字典";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
