/*
 * A Windows Forms dialog that takes a dictionary file and details about it from the user, uploads
 * the file over FTP, adds an entry describing it to a shared XML list, uploads that list, and then
 * mails the file as an attachment. When the form loads, it downloads the current list over HTTP.
 * If the language setting is on, it also relabels the controls from MainForm.formlang. The share
 * button checks the path and each field in a fixed order before any network call. A failed
 * dictionary upload stops the chain; once that upload succeeds, the form closes whatever the later
 * steps report. Server names, ports and flags come from string settings on Set.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail;
using System.IO;
using System.Security;


namespace SelbeVia
{
    public class DdictSend : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the designer's components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Button btn分享字典发送邮件;
        private Button btn选择字典文件;
        /// <summary>
        /// Holds the chosen dictionary path. The designer disables this box, so its text comes only
        /// from the file dialog, and the share handler tests it for emptiness without trimming.
        /// </summary>
        private TextBox txt分享字典路径;
        private GroupBox groupBox2;
        private Button btn关闭窗体;
        private Button btn查看其他分享者信息;
        /// <summary>
        /// One static WebClient shared by every instance of this form, used only by the list
        /// download in is开始下载分享者信息的XML文件.
        /// </summary>
        private static WebClient client = new WebClient();
        private TextBox txt分享者网名;
        private Label label1;
        private Label label2;
        private TextBox txt字典名称;
        private TextBox txt字典介绍;
        private Label label4;
        private Label label3;
        private TextBox txt分享者邮件;
        private Label label5;
        private TextBox txt字典版本;


        public DdictSend()
        {
            InitializeComponent();
        }
        
         //连接邮箱，发送带有附件的邮件
        public static bool sendsmtp(string mailtitle, string mailinfo, string filepath, string sendname)
        {
            // Builds a UTF-8 plain-text message with the file at filepath attached and sendname as
            // the sender's display name, using one fixed mailbox as both sender and recipient.
            MailMessage m = new MailMessage();
            m.To.Add("dictionary-share@mail.example");
            m.From = new MailAddress("dictionary-share@mail.example", sendname, System.Text.Encoding.UTF8);

            m.Subject = mailtitle;//邮件主题
            m.SubjectEncoding = System.Text.Encoding.UTF8;//主题编码

            m.Body = mailinfo;//内容
            m.Attachments.Add(new Attachment(filepath));//添加附件
            m.BodyEncoding = System.Text.Encoding.UTF8;//设置邮件正文的编码方式
            m.IsBodyHtml = false;//设置邮件格式非htm格式
            m.Priority = MailPriority.High;//设定邮件的优先级


            SmtpClient smtp = new SmtpClient();

            smtp.Credentials = new NetworkCredential("SMTP_USER_PLACEHOLDER", "SMTP_PASSWORD_PLACEHOLDER");
            // int.Parse runs outside the try below, so a port setting that is not a number throws
            // FormatException to the caller instead of returning false.
            smtp.Port = int.Parse(Set.isSMTP端口);
            smtp.Host = Set.isSMTP服务器; //设置smtp Server地址            
            // SSL is on only when the setting is exactly the lower-case string true; True or TRUE
            // leave it off.
            smtp.EnableSsl = Set.isSMTP使用SSL == "true";//设置使用SSL加密



            // Any send failure is shown in a message box and turned into false, so callers get a
            // result instead of an exception.
            try
            {
                smtp.Send(m);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("邮件发送失败：\n" + ex.Message, "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Disposing the message also disposes its attachments, which releases the attached
                // file whether or not the send succeeded.
                m.Dispose();
            }
        }


        //上传字典
        private bool UploadDdict(string filename)
        {
            // Streams the file to the share folder on the FTP server under its own file name.
            // Returns true once every byte is written, or false after showing the error if the
            // transfer throws.
            string user = "FTP_USER_PLACEHOLDER";
            string pass = "FTP_PASSWORD_PLACEHOLDER";

            FileInfo fileInf = new FileInfo(filename);

            // Only the file name, not its local folder, is appended to the fixed remote directory
            // on the server named by Set.isFTP分享服务器.
            FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + Set.isFTP分享服务器 + "/汉化狂人汉化工具相关目录/字典分享目录/" + fileInf.Name));
            reqFTP.Credentials = new NetworkCredential(user, pass);
            reqFTP.KeepAlive = false;
            reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
            reqFTP.UseBinary = true;
            reqFTP.ContentLength = fileInf.Length;
            int buffLength = 2048;
            byte[] buff = new byte[buffLength];
            int contentLen;
            // The file is opened before the try, so a missing or locked file throws to the caller
            // instead of producing false.
            FileStream fs = fileInf.OpenRead();
            try
            {
                Stream strm = reqFTP.GetRequestStream();
                contentLen = fs.Read(buff, 0, buffLength);
                // Copies in 2048-byte chunks until Read returns 0; for example, a 5000-byte file
                // goes out as writes of 2048, 2048 and 904 bytes.
                while (contentLen != 0)
                {
                    strm.Write(buff, 0, contentLen);
                    contentLen = fs.Read(buff, 0, buffLength);
                }
                strm.Close();
                fs.Close();
                return true;
            }
            catch (Exception ex)
            {
                fs.Close();
                MessageBox.Show(ex.Message, "Upload Error");

                return false;
            }
        }

        //上传XML
        private void UploadXML()
        {
            // Adds an entry for the current share to the local list file and uploads the result
            // over FTP. The dictionary file itself is used here only for its name, which goes into
            // the download link.
            FileInfo fileInf;
            fileInf = new FileInfo(this.txt分享字典路径.Text.Trim());

            string user = "FTP_USER_PLACEHOLDER";
            string pass = "FTP_PASSWORD_PLACEHOLDER";

            // Without the local list file, nothing is written or uploaded and only an error box
            // appears.
            if (File.Exists(Application.StartupPath + @"\ShareDdictInfo.xml"))
            {
                FileInfo fileInf1 = new FileInfo(Application.StartupPath + @"\ShareDdictInfo.xml");

                FileStream fs = fileInf1.OpenRead();
                // The old contents are read whole into memory before the file is recreated below,
                // because Create truncates it.
                StreamReader stmRdr = new StreamReader(fs, Encoding.Unicode);
                string xml = "";    // 存储远程信息的字符串：XML
                xml = stmRdr.ReadToEnd();
                fs.Close();
                stmRdr.Close();
                // Removing the root's closing tag lets the new entry be written inside the root.
                // Replace removes every occurrence, and the tag is written back once at the end.
                xml = xml.Replace("</分享者信息>", "");


                FileInfo fInfo = new FileInfo(Application.StartupPath + @"\ShareDdictInfo.xml");

                // Create empties the existing file; the writer then puts back the old text in
                // UTF-8, followed by the new entry.
                FileStream fsm = fInfo.Create();

                StreamWriter sWeitter = new StreamWriter(fsm, System.Text.Encoding.UTF8); //注意指定编码格式

                sWeitter.WriteLine(xml);
                sWeitter.WriteLine("   <NTYLWJ>");
                // Each user field passes through SecurityElement.Escape so that characters such as
                // < and & become entities; for example, a name A&B is written as A&amp;B.
                sWeitter.WriteLine("    <分享者名称>" + SecurityElement.Escape(this.txt分享者网名.Text) + "</分享者名称>");
                sWeitter.WriteLine("    <分享者邮件>" + SecurityElement.Escape(this.txt分享者邮件.Text) + "</分享者邮件>");
                sWeitter.WriteLine("    <字典名称>" + SecurityElement.Escape(this.txt字典名称.Text) + "</字典名称>");
                sWeitter.WriteLine("    <字典版本>" + SecurityElement.Escape(this.txt字典版本.Text) + "</字典版本>");
                sWeitter.WriteLine("    <字典介绍>" + SecurityElement.Escape(this.txt字典介绍.Text) + "</字典介绍>");
                // The link is built from the same folder names and file name that UploadDdict used
                // on the FTP side.
                sWeitter.WriteLine("    <字典地址>http://download.dict-share.example/files/汉化狂人汉化工具相关目录/字典分享目录/" + SecurityElement.Escape(fileInf.Name) + "</字典地址>");
                sWeitter.WriteLine("  </NTYLWJ>");
                sWeitter.WriteLine("</分享者信息>");
                //清空缓冲区
                sWeitter.Close();


                FileInfo fileInf2 = new FileInfo(Application.StartupPath + @"\ShareDdictInfo.xml");

                // The list goes to a different remote folder than the dictionary, always under the
                // fixed name ShareDdictInfo.xml.
                FtpWebRequest reqFTP1 = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + Set.isFTP分享服务器 + "/汉化狂人汉化工具相关目录/软件更新文件夹/ShareDdictInfo.xml"));
                reqFTP1.Credentials = new NetworkCredential(user, pass);
                reqFTP1.KeepAlive = false;
                reqFTP1.Method = WebRequestMethods.Ftp.UploadFile;
                reqFTP1.UseBinary = true;
                reqFTP1.ContentLength = fileInf2.Length;
                int buffLength = 2048;
                byte[] buff = new byte[buffLength];
                int contentLen;
                FileStream fs1 = fileInf2.OpenRead();
                try
                {
                    Stream strm = reqFTP1.GetRequestStream();
                    contentLen = fs1.Read(buff, 0, buffLength);
                    while (contentLen != 0)
                    {
                        strm.Write(buff, 0, contentLen);
                        contentLen = fs1.Read(buff, 0, buffLength);
                    }
                    strm.Close();
                    fs1.Close();
 
                    // Success is reported only here, after the list upload; the dictionary upload
                    // on its own shows nothing.
                    MessageBox.Show("分享字典成功！您现在可以在“分享者信息”中查看到自己分享的字典了！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    fs1.Close();
                    MessageBox.Show(ex.Message, "Upload Error");
                }
            }
            else  //如果软件的目录中没有XML文件
            {
                MessageBox.Show("UpfileError");
            }
        }

        //开始下载软件的XML文件

        private void is开始下载分享者信息的XML文件()
        {
            // Fetches the shared list over HTTP into the folder named by
            // Set.is把更新的XML文件下载到系统目录下用来保存系统路径 and stores the outcome in Set.is用来判断文件是否下载成功. Only
            // WebException is caught, so other failures propagate to the caller.
            string remoteUri = @"http://download.dict-share.example/files/汉化狂人汉化工具相关目录/软件更新文件夹/ShareDdictInfo.xml";
            string tmp = Set.is把更新的XML文件下载到系统目录下用来保存系统路径 + @"\ShareDdictInfo.xml";

            try
            {
                WebRequest.Create(remoteUri);
            }
            catch (WebException)
            {
                Set.is用来判断文件是否下载成功 = false;

            }



            try
            {
                //从服务器下载XML文件到客户端：
                client.DownloadFile(remoteUri, tmp);
                // After DownloadFile has written the file, the list is fetched a second time as a
                // stream, and its bytes are written to the same path.
                System.IO.Stream sm = client.OpenRead(remoteUri);
                //把从远程下载的文件sm，输出到StreamReader
                System.IO.StreamReader tmpobj = new System.IO.StreamReader(sm);
                //设置缓冲区大小
                byte[] returnbyte = new byte[100000];
                //返回读取字节数
                int offset = returnbyte.Length;
                int index = 0;
                // Reads into one 100000-byte buffer, advancing index and shrinking offset by each
                // count until the stream ends or the buffer is full; for example, a 30000-byte
                // list finishes with index 30000.
                while (offset > 0)
                {
                    //从远程文件中读取数据放入returnbyte，并返回读取的字节数
                    int n = sm.Read(returnbyte, index, offset);
                    if (n == 0)
                        break;
                    index += n;
                    offset -= n;

                }
                //用文件流(FileStream)将读取的内容重新写到本地文件中
                System.IO.FileStream file = new System.IO.FileStream(tmp, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write);
                //把returntbye字节流中的第零个位置处的字节开始读index长度的数到file文件中
                file.Write(returnbyte, 0, index);
                //释放资源
                sm.Close();
                file.Close();
                // The flag becomes true only after both the download and the rewrite finish
                // without an exception.
                Set.is用来判断文件是否下载成功 = true;

            }
            catch (WebException)
            {
                Set.is用来判断文件是否下载成功 = false;
            }

        }
        

       

        //选择字典文件

        private void btn选择字典文件_Click(object sender, EventArgs e)
        {
            // The filter offers .ict files first and all files second; cancelling leaves the
            // previous path unchanged.
            OpenFileDialog op = new OpenFileDialog();
            op.Filter = "汉化狂人字典文件(*.ict)|*.ict|全部文件(*.*)|*.*";
            op.Title = "请选择您要分享的字典！";

            if (op.ShowDialog() == DialogResult.OK)
            {

                this.txt分享字典路径.Text = op.FileName;
            }
        }
        //分享字典，将字典文件发送到指定的邮箱

        private void btn分享字典发送邮件_Click(object sender, EventArgs e)
        {
            // The first missing item stops the share with a prompt. Every field except the path is
            // trimmed before the check, so a field holding only spaces counts as empty.
            if (this.txt分享字典路径.Text != "")
            {
                if (this.txt分享者网名.Text.Trim() != "")
                {
                    if (this.txt字典名称.Text.Trim() != "")
                    {
                        if (this.txt字典版本.Text.Trim() != "")
                        {
                            if (this.txt分享者邮件.Text.Trim() != "")
                            {
                                //对邮件进行判断
                                if (this.txt分享者邮件.Text.IndexOf("@") != -1 && this.txt分享者邮件.Text.IndexOf(".") != -1)
                                {
                                    if (this.txt字典介绍.Text.Trim() != "")
                                    {
                                        // The dictionary upload gates the rest: only if it returns
                                        // true are the list updated, the mail sent and the form
                                        // closed.
                                        if (UploadDdict(this.txt分享字典路径.Text) == true)
                                        {
                                            this.UploadXML();

                                            // The mail result is not checked; sendsmtp shows its
                                            // own error box, and Close follows either way.
                                            sendsmtp("网友分享的汉化狂人字典", "汉化狂人字典文件", txt分享字典路径.Text, txt分享者网名.Text);

                                            Close();
                                        }

                                        else //如果分享字典失败
                                        {
                                            MessageBox.Show("分享失败...", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }


                                    }
                                    else //如果没有输入字典报介绍
                                    {
                                        MessageBox.Show("请输入字典介绍！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                }
                                else//如果邮件输入地址是错误的

                                {
                                    MessageBox.Show("您输入的邮件地址错误！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.txt分享者邮件.Text = "";
                                    return;
                                }
                            }
                            else //如果没有输入邮件地址
                            {
                                MessageBox.Show("请输入您的邮件地址！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else //如果没有输入字典版本
                        {
                            MessageBox.Show("请输入字典版本！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                    else //如果没有输入字典名称
                    {
                        MessageBox.Show("请输入字典名称！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else //如果没分享者名称
                {
                    MessageBox.Show("请输入您的网名！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else   //如果没有字典文件
            {
                MessageBox.Show("请选择您要分享的字典文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }


        private void btn下载字典_Click(object sender, EventArgs e)
        {
        }

        private void btn关闭窗体_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn查看其他分享者信息_Click(object sender, EventArgs e)
        {
            // Opens the list viewer modally, so this form waits until the viewer is closed.
            Share分享者信息 share = new Share分享者信息() ;
            share.ShowDialog();

        }

        private void DdictSend_Load(object sender, EventArgs e)
        {
            // UploadXML adds to the downloaded share list, so it is fetched first.
            is开始下载分享者信息的XML文件();
            // Any exception while relabelling is swallowed, and controls set before it keep their
            // new text. For example, if formlang held 36 entries, indices 31 to 35 would be
            // applied, and label3 onward would keep the designer text.
            try
            {
                // Relabelling happens only when the setting is exactly the string true. Indices 31
                // to 42 of MainForm.formlang map in order to the controls below and then the
                // window title.
                if (Set.is是否使用外挂语言 == "true")
                {
                    groupBox1.Text = MainForm.formlang[31];
                    btn选择字典文件.Text = MainForm.formlang[32];
                    btn分享字典发送邮件.Text = MainForm.formlang[33];
                    groupBox2.Text = MainForm.formlang[34];
                    label4.Text = MainForm.formlang[35];
                    label3.Text = MainForm.formlang[36];
                    label5.Text = MainForm.formlang[37];
                    label2.Text = MainForm.formlang[38];
                    label1.Text = MainForm.formlang[39];
                    btn关闭窗体.Text = MainForm.formlang[40];
                    btn查看其他分享者信息.Text = MainForm.formlang[41];
                    this.Text = MainForm.formlang[42];
                }
            }
            catch (Exception ) { }
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a disposing call releases the designer container; otherwise control passes
            // straight to the base class.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DdictSend));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn选择字典文件 = new System.Windows.Forms.Button();
            this.txt分享字典路径 = new System.Windows.Forms.TextBox();
            this.btn分享字典发送邮件 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txt分享者邮件 = new System.Windows.Forms.TextBox();
            this.txt字典介绍 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt字典版本 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt字典名称 = new System.Windows.Forms.TextBox();
            this.txt分享者网名 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn关闭窗体 = new System.Windows.Forms.Button();
            this.btn查看其他分享者信息 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn选择字典文件);
            this.groupBox1.Controls.Add(this.txt分享字典路径);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(364, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择要分享字典文件";
            // 
            // btn选择字典文件
            // 
            this.btn选择字典文件.Location = new System.Drawing.Point(283, 21);
            this.btn选择字典文件.Name = "btn选择字典文件";
            this.btn选择字典文件.Size = new System.Drawing.Size(75, 23);
            this.btn选择字典文件.TabIndex = 0;
            this.btn选择字典文件.Text = "文件(&F)";
            this.btn选择字典文件.UseVisualStyleBackColor = true;
            this.btn选择字典文件.Click += new System.EventHandler(this.btn选择字典文件_Click);
            // 
            // txt分享字典路径
            // 
            this.txt分享字典路径.Enabled = false;
            this.txt分享字典路径.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt分享字典路径.Location = new System.Drawing.Point(7, 21);
            this.txt分享字典路径.Name = "txt分享字典路径";
            this.txt分享字典路径.Size = new System.Drawing.Size(270, 21);
            this.txt分享字典路径.TabIndex = 0;
            // 
            // btn分享字典发送邮件
            // 
            this.btn分享字典发送邮件.Location = new System.Drawing.Point(300, 363);
            this.btn分享字典发送邮件.Name = "btn分享字典发送邮件";
            this.btn分享字典发送邮件.Size = new System.Drawing.Size(76, 23);
            this.btn分享字典发送邮件.TabIndex = 6;
            this.btn分享字典发送邮件.Text = "分享(&S)";
            this.btn分享字典发送邮件.UseVisualStyleBackColor = true;
            this.btn分享字典发送邮件.Click += new System.EventHandler(this.btn分享字典发送邮件_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txt分享者邮件);
            this.groupBox2.Controls.Add(this.txt字典介绍);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txt字典版本);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txt字典名称);
            this.groupBox2.Controls.Add(this.txt分享者网名);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(12, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(364, 282);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "分享者信息";
            // 
            // txt分享者邮件
            // 
            this.txt分享者邮件.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt分享者邮件.Location = new System.Drawing.Point(108, 123);
            this.txt分享者邮件.Name = "txt分享者邮件";
            this.txt分享者邮件.Size = new System.Drawing.Size(243, 21);
            this.txt分享者邮件.TabIndex = 4;
            // 
            // txt字典介绍
            // 
            this.txt字典介绍.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt字典介绍.Location = new System.Drawing.Point(8, 178);
            this.txt字典介绍.Multiline = true;
            this.txt字典介绍.Name = "txt字典介绍";
            this.txt字典介绍.Size = new System.Drawing.Size(343, 90);
            this.txt字典介绍.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "请输入字典介绍：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "请输入您的邮件：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 2;
            this.label5.Text = "请输入字典版本：";
            // 
            // txt字典版本
            // 
            this.txt字典版本.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt字典版本.Location = new System.Drawing.Point(108, 88);
            this.txt字典版本.Name = "txt字典版本";
            this.txt字典版本.Size = new System.Drawing.Size(243, 21);
            this.txt字典版本.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "请输入字典名称：";
            // 
            // txt字典名称
            // 
            this.txt字典名称.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt字典名称.Location = new System.Drawing.Point(108, 53);
            this.txt字典名称.Name = "txt字典名称";
            this.txt字典名称.Size = new System.Drawing.Size(243, 21);
            this.txt字典名称.TabIndex = 2;
            // 
            // txt分享者网名
            // 
            this.txt分享者网名.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt分享者网名.Location = new System.Drawing.Point(108, 18);
            this.txt分享者网名.Name = "txt分享者网名";
            this.txt分享者网名.Size = new System.Drawing.Size(243, 21);
            this.txt分享者网名.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入您的名称：";
            // 
            // btn关闭窗体
            // 
            this.btn关闭窗体.Location = new System.Drawing.Point(12, 363);
            this.btn关闭窗体.Name = "btn关闭窗体";
            this.btn关闭窗体.Size = new System.Drawing.Size(76, 23);
            this.btn关闭窗体.TabIndex = 8;
            this.btn关闭窗体.Text = "关闭(&C)";
            this.btn关闭窗体.UseVisualStyleBackColor = true;
            this.btn关闭窗体.Click += new System.EventHandler(this.btn关闭窗体_Click);
            // 
            // btn查看其他分享者信息
            // 
            this.btn查看其他分享者信息.Location = new System.Drawing.Point(94, 363);
            this.btn查看其他分享者信息.Name = "btn查看其他分享者信息";
            this.btn查看其他分享者信息.Size = new System.Drawing.Size(200, 23);
            this.btn查看其他分享者信息.TabIndex = 7;
            this.btn查看其他分享者信息.Text = "查看其他分享者信息(&I)";
            this.btn查看其他分享者信息.UseVisualStyleBackColor = true;
            this.btn查看其他分享者信息.Click += new System.EventHandler(this.btn查看其他分享者信息_Click);
            // 
            // DdictSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 393);
            this.Controls.Add(this.btn分享字典发送邮件);
            this.Controls.Add(this.btn查看其他分享者信息);
            this.Controls.Add(this.btn关闭窗体);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DdictSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 分享字典";
            this.Load += new System.EventHandler(this.DdictSend_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
    }
}
