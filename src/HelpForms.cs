using System.Windows.Forms;

namespace SelbeVia
{
    /// <summary>
    /// 只显示一段说明文字的窗体（同 EXEtoICThelpform）
    /// </summary>
    public class 说明窗体 : Form
    {
        private Label label1;

        public 说明窗体(string title, string text)
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.Text = text;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(320, 200);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = title;
            this.ResumeLayout(false);
        }
    }

    public class RsctoictHelp : 说明窗体
    {
        public RsctoictHelp()
            : base("RSC 文件提取字典帮助", "1：打开英文版 RSC 文件\n2：打开同一版本的汉化版 RSC 文件\n3：检查左右两边的对应，删除或修改不对应的行\n4：导出字典，保存为 .ict 文件")
        {
        }
    }

    public class exeautohelp : 说明窗体
    {
        public exeautohelp()
            : base("自动汉化 EXE 帮助", "1：选择旧版英文 EXE 文件\n2：选择同一版本的旧版汉化 EXE 文件\n3：选择新版英文 EXE 文件\n4：自动汉化，旧版的译文写入新版文件并保存")
        {
        }
    }

    public class About : 说明窗体
    {
        public About()
            : base("关于软件", "SelbeVia 4.0 版\n\n作者：示例作者\nhttp://author.example/\nauthor@mail.example")
        {
        }
    }
}
