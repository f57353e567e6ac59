/*
 * Handles picking an .mbm file: the form copies it to C:\, has bmconv.exe list its bitmaps, then
 * writes unpack and pack batch files into a folder named after the file. The click handler calls
 * mbmuppa in a fixed order: clear its lists, mbminfo, mbmres, then mbmup2 and mbmpa, which read
 * the count and lists mbmres filled. It then hands the unpack batch to explorer and opens the
 * folder. On load, captions come from MainForm.formlang when Set.is是否使用外挂语言 is "true", and
 * bmconv.exe is written from embedded resources if the startup folder lacks it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SelbeVia
{
    public partial class MBM : Form
    {
        /// <summary>
        /// Path of the copy under C:\, set on each successful selection.
        /// </summary>
        private string selectMBMpath = "";
        public MBM()
        {
            InitializeComponent();  
        }

        private void btn选择MBM文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "MBM file(*.mbm)|*.mbm";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // mbmres only appends to these lists, so they are emptied first; otherwise a
                // second file would add to the first file's entries.
                mbmuppa.imagedepth.Clear();
                mbmuppa.imagesize.Clear();
                mbmuppa.imagename.Clear();
                FileInfo fi = new FileInfo(dialog.FileName);
               
                    txtMBM路径.Text = "C:\\" + fi.Name;
                    File.Copy(dialog.FileName, "C:\\" + fi.Name, true);
                    //把打开的mbm文件复制到C：下 进行提取
                    selectMBMpath = "C:\\" + fi.Name;

                    mbmuppa.mbminfo("\"C:\\" + fi.Name + "\"", Application.StartupPath); //获取mbm信息保存到临时文件中

                    mbmuppa.mbmres(Application.StartupPath + "\\MbmInfo.txt"); //提取临时文件中有关信息
           
                if (txtMBM路径.Text.Trim() != "")
                {
                    FileInfo fQ = new FileInfo(selectMBMpath);
                   

                    // Drops the last four characters, the extension, so C:\game.mbm gives the
                    // folder C:\game.
                    DirectoryInfo selectmbmmulu = new DirectoryInfo(fQ.DirectoryName + "\\" +  fQ.Name.Substring(0, fQ.Name.Length-4));
                    selectmbmmulu.Create();
                    // The folder is the one created above, with a separator between directory and name
                    // (DirectoryName has no trailing one except on a Windows drive root).
                    mbmuppa.mbmup2("\"" + selectMBMpath + "\"", Application.StartupPath, fQ.DirectoryName + "\\" + fQ.Name.Substring(0, fQ.Name.Length - 4));
                    mbmuppa.mbmpa("C:\\已经修改" + fi.Name, Application.StartupPath, fQ.DirectoryName + "\\" + fQ.Name.Substring(0, fQ.Name.Length - 4));
                    Process.Start("explorer.exe", fQ.DirectoryName + "\\" + fQ.Name.Substring(0, fQ.Name.Length - 4));
                }
                else
                {
                    MessageBox.Show("请选择MBM文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Writes the bmconv bytes embedded in resources to path, only when no file is there yet.
        /// </summary>
        private void GetEXE(string path)
        {
            if (!File.Exists(path))
            {
                FileStream fs = new FileStream(path, FileMode.Create);
                fs.Write(Properties.Resources.bmconv, 0, Properties.Resources.bmconv.Length);
                fs.Close();
            }
        }

        private void MBM_Load(object sender, EventArgs e)
        {
            // Any failure while reading the language table is swallowed, leaving the designer
            // captions.
            try
            {
            if (Set.is是否使用外挂语言 == "true")
            {
                
                this.groupBox1.Text = MainForm.formlang[206];
                this.btn选择MBM文件.Text = MainForm.formlang[207];
                this.label1.Text = MainForm.formlang[208];
                this.Text = MainForm.formlang[209];
            
            }
                }
            catch (Exception)
            {
                
               
            }
            if (!File.Exists(Application.StartupPath + "\\bmconv.exe"))
            {
                GetEXE(Application.StartupPath + "\\bmconv.exe");
            }
        }
    }
}
