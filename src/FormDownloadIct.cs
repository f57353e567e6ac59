/*
 * Lets the user fetch a list of dictionary files from an FTP server and then open a chosen one for
 * download. The list button creates an FTP_Class, which lists the server root and keeps only lines
 * containing "ict"; each kept name is prefixed with a fixed HTTP base and added to listBox1.
 * Selecting an entry copies its text into txturl, and typing in the search box selects the first
 * matching entry, which fires that same copy. The download button hands whatever txturl holds to
 * the shell, so txturl is the only link between list selection and download.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Diagnostics;

namespace SelbeVia
{
    public partial class FormDownloadIct : Form
    {
        public FormDownloadIct()
        {
            InitializeComponent();
        }

        #region ftp c

   
        /// <summary>
        /// Wraps one FTP listing. The server and credentials come from the fields below, and every
        /// listing builds a fresh FtpWebRequest through Connect.
        /// </summary>
        public class FTP_Class
        {
            /// <summary>
            /// Field initializer, so the setting is read when the instance is created; a later
            /// change to the setting needs a new FTP_Class.
            /// </summary>
            string ftpServerIP = Set.isFTP下载服务器;
            /// <summary>
            /// Used by Connect for every request unless FtpUpDown replaces it first.
            /// </summary>
            string ftpUserID = "<FTP_USER>";
            string ftpPassword = "<FTP_PASSWORD>";

            /// <summary>
            /// Overwritten by each Connect call, because a web request yields only one response and
            /// cannot be sent again.
            /// </summary>
            FtpWebRequest reqFTP; 
   /// <summary>
   /// 连接FTP
   /// </summary>
   /// <param name="ftpServerIP">FTP连接地址</param>
   /// <param name="ftpUserID">用户名</param>
   /// <param name="ftpPassword">密码</param>
   public void Connecttest(string ftpServerIP, string ftpUserID, string ftpPassword)
   {
       // Its arguments go only into this request and are not stored in the fields that GetFileList
       // relies on.
       reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + ftpServerIP));
       reqFTP.UseBinary = true;
       reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
   }
   /// <summary>
   /// 连接FTP
   /// </summary>
   /// <param name="path">FTP连接地址</param>
   private void Connect(String path)
   {
       reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri(path));
       reqFTP.UseBinary = true;
       reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
   } 
   /// <summary>
   /// 设置FTP参数
   /// </summary>
   /// <param name="ftpServerIP">FTP连接地址</param>
   /// <param name="ftpUserID">用户名</param>
   /// <param name="ftpPassword">密码</param>
   public void FtpUpDown(string ftpServerIP, string ftpUserID, string ftpPassword)
   {
       // Must run before GetFileList for the new server and credentials to affect the listing.
       this.ftpServerIP = ftpServerIP;
       this.ftpUserID = ftpUserID;
       this.ftpPassword = ftpPassword;
   }
      

            /// <summary>
            /// 获取ftp上文件列表
            /// </summary>
            /// <param name="path">文件夹名称</param>
            /// <param name="WRMethods">操作方式：可选值：ListDirectory ， ListDirectoryDetails 2个，这2个方法可使用Nlist、List来操作替代。</param>
            /// <returns>返回一个字符串，文件名直接用**|**来分隔开。</returns>
            private string[] GetFileList(string path, string WRMethods)
            {
                StringBuilder result = new StringBuilder();
                try
                {
                    Connect(path);
                    
                 
              
                        // With ListDirectory the server returns one bare name per line, which is
                        // what the filter below expects.
                        reqFTP.Method = WRMethods;
                      
                        WebResponse response = reqFTP.GetResponse();
                    
                     
                     
                        StreamReader reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.UTF8);
                        string line = reader.ReadLine();
                        while (line != null)
                        {

                            // Culture-sensitive and case-sensitive substring match anywhere in the
                            // line, so "dictionary.txt" is kept while "A.ICT" is dropped.
                            if (line.IndexOf("ict") != -1)
                            {
                                result.Append(line);
                                result.Append("|");
                            }
                            line = reader.ReadLine();
                        }

                        reader.Close();
                        response.Close();
                        // Each kept line is followed by '|', so the array always ends with an
                        // empty element: lines "a.ict" and "b.ict" give ["a.ict", "b.ict", ""],
                        // and no matches give [""].
                        return result.ToString().Split('|');
                  

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,"错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);


                    // The error has already been shown to the user; callers receive null and must
                    // cope with it.
                    return null;
                }
             
          
             
            }

            public string[] GetFileList(string path)
            {
                // Lists a subdirectory relative to the server root.
                return GetFileList(@"ftp://" + ftpServerIP + "/" + path, WebRequestMethods.Ftp.ListDirectory);
            }
            public string[] GetFileList()
            {
                // Lists the server root; this is the overload the list button uses.
                return GetFileList(@"ftp://" + ftpServerIP +@"/", WebRequestMethods.Ftp.ListDirectory);
            }
        }
        #endregion

        private void btn获取ftp字典列表_Click(object sender, EventArgs e)
        {
            try
            {

                // Cleared first so repeated clicks replace the list instead of appending
                // duplicates.
                listBox1.Items.Clear();
    
                 FTP_Class test = new FTP_Class();
               string[] strc = test.GetFileList();
            
           
                // Length-1 skips the trailing empty element; a null result makes strc.Length
                // throw, which the catch below reports.
                for (int i = 0; i < strc.Length-1; i++)
                {
                    // FTP is used only for the names; the entry shown and later opened is an HTTP
                    // address built from a fixed base plus the name.
                    listBox1.Items.Add("http://downloads.example/ictfile/" + strc[i]);
                }
             
                // The count is read back from the list box, so it matches exactly the entries
                // added above.
                lblallict.Text = "Ftp 共 "+listBox1.Items.Count+" 个字典文件";
            }
            catch (Exception esd)
            {
                MessageBox.Show("错误：" + esd.ToString(), "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

       
        private void btn下载字典_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count != 0)
            {

                // Blank or whitespace-only text is rejected; any other text, including hand-edited
                // text, is passed on unchanged.
                if (txturl.Text.Trim() != "")
                {
                    // A plain string goes through the shell, so an http address opens in the
                    // default browser, which performs the download.
                    System.Diagnostics.Process DownloadICT = System.Diagnostics.Process.Start(txturl.Text);   
                }
                else
                {
                    MessageBox.Show( "请选择要下载的字典文件！从列表选择！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   
                }
            }
            else
            {
                MessageBox.Show("请先获取 ftp 字典列表!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ListBox.Text is the selected item's text, so every selection, including one made by
            // the search box, refreshes txturl.
            txturl.Text = listBox1.Text;

        }

        private void txt搜索_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                // Comparison is case-insensitive; empty search text matches item 0 because
                // IndexOf("") returns 0, and no match leaves the current selection alone.
                if (listBox1.Items[i].ToString().ToLower().IndexOf(txt搜索.Text.ToLower()) != -1)
                {
                    
                  
                    listBox1.SelectedIndex = i;
                    return;

                 
                }
            }

        }

    }
}
