/*
 * Drives the main window's menus and list editing. Opening a file resets per-file state, writes a
 * false flag, the open time and the path to Exit.bin, and backs the file up. It then dispatches on
 * ddict.filetype to a type-specific reader and dictionary loader. Save, dictionary and edit
 * commands later branch on that same string, and most of them only show a prompt until a file is
 * open. Edits from the input box or the alternatives list replace one entry in ddict.ch and
 * ddict.chleng at Index and update the matching listView1 row, so lists and rows are kept aligned
 * by position. Remaining items open tool windows or pass fixed addresses to Process.Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SelbeVia
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Lets the user pick a file and hands it to 打开资源文件; cancelling the dialog leaves the
		/// current file and all state untouched.
		/// </summary>
		private void 打开文件OToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openDialog = new OpenFileDialog();
			// FileFilter has to run before the next line, because the dialog's filter is read from
			// ddict.fileFilter only after that call, which uses the frequent-type setting in
			// SetSX.
			FileFilter(SetSX.is判断经常打开的文件类型);
			openDialog.Filter = ddict.fileFilter;
			openDialog.Title = "请选择您要汉化的文件：";
			if (openDialog.ShowDialog() == DialogResult.OK) {
				打开资源文件(openDialog.FileName);
			}
		}
		
		/// <summary>
		/// Opens fileName as the open menu does after its dialog; the resume offer at start calls it too.
		/// </summary>
		private void 打开资源文件(string fileName)
		{
			// Per-file state is reset first. isdrzd goes back to false, so the
			// dictionary-operations menu stays hidden until an import sets it again. The
			// alternatives box is emptied, dictlistnum is cleared and ddict.intex restarts at 0.
			isdrzd = false;
			isNFY = null;
			tool多个翻译显示.Items.Clear();
			tool多个翻译显示.Text = "";
			dictlistnum.Clear();
			ddict.intex = 0;
			// The auto-export timer starts here. It is switched off again in the branches for
			// Note, isreadonlytrue and unknown types, and for over-long paths.
			timer自动导出字典.Enabled = true;
			exit.is用来保存上次打开文件的路径 = fileName;
			exit.is用来保存打开资源时间 = DateTime.Now.ToString();
			exit.is是否为正常退出软件 = false;
			exit.is是否为正常退出软件9 = "false";
			// FileInfo.Create overwrites Exit.bin in the startup folder, so the file holds only
			// the latest open. It contains three UTF-16 lines in this order: the flag text, the
			// open time, then the path.
			FileInfo exitFile = new FileInfo(Application.StartupPath + "\\Exit.bin");
			FileStream exitStream = exitFile.Create();
			StreamWriter exitWriter = new StreamWriter(exitStream, Encoding.Unicode);
			exitWriter.WriteLine(exit.is是否为正常退出软件9);
			exitWriter.WriteLine(exit.is用来保存打开资源时间);
			exitWriter.WriteLine(exit.is用来保存上次打开文件的路径);
			exitWriter.Close();
			// BakFile runs before hhpath and FileTYPE, so the backup is taken before any reading.
			// The branches below dispatch on the ddict.filetype string that is read right after
			// FileTYPE runs.
			BakFile(fileName);
			hhpath = fileName;
			FileTYPE(fileName);
			toolStripDropDownButton字典操作.Visible = false;
			// Paths of 256 characters or more are refused, while a 255-character path still
			// passes.
			if (fileName.Length < 256) {
				// Each supported type follows the same order: read the file into the lists,
				// put "SelbeVia-" plus the path in the title, enable the translate commands,
				// load the matching dictionary, then clear issave. The title format matters
				// because the edit handler later strips that prefix to recover the file's
				// extension.
				if (ddict.filetype == "rscascii") {
					ReadRSC(fileName);
					this.Text = "SelbeVia-" + fileName;
					toolStripButton开始汉化.Enabled = true;
					开始汉化KToolStripMenuItem.Enabled = true;
					drdditc();
					ddict.issave = false;
				} else if (ddict.filetype == "py") {
					pyread把PY文件读取到数组(fileName);
					this.Text = "SelbeVia-" + fileName;
					toolStripButton开始汉化.Enabled = true;
					开始汉化KToolStripMenuItem.Enabled = true;
					drdditcPY();
					ddict.issave = false;
				} else if (ddict.filetype == "pyc") {
					ReadPYC(fileName);
					this.Text = "SelbeVia-" + fileName;
					toolStripButton开始汉化.Enabled = true;
					开始汉化KToolStripMenuItem.Enabled = true;
					drdditcPYC();
					ddict.issave = false;
				} else if (ddict.filetype == "erroruincode") {
					urscread把U码读取到数组(fileName);
					this.Text = "SelbeVia-" + fileName;
					toolStripButton开始汉化.Enabled = true;
					开始汉化KToolStripMenuItem.Enabled = true;
					drdditc();
					ddict.issave = false;
				} else if (ddict.filetype == "errorexe") {
					// For errorexe the file first goes through exeup自动脱壳加壳函数. The read, title,
					// command and dictionary steps run only when exehh then reports the encoding
					// "u"; otherwise none of them run.
					exeup自动脱壳加壳函数(fileName);
					if (exehh.is判断EXE文件是什么编码 == "u") {
						exeread读取文件到数组(fileName);
						this.Text = "SelbeVia-" + fileName;
						toolStripButton开始汉化.Enabled = true;
						开始汉化KToolStripMenuItem.Enabled = true;
						drdditc();
						ddict.issave = false;
					}
				} else if (ddict.filetype == "errorapp") {
					txtread把文本文件读取到数组(fileName);
					this.Text = "SelbeVia-" + fileName;
					toolStripButton开始汉化.Enabled = true;
					开始汉化KToolStripMenuItem.Enabled = true;
					drdditc();
					ddict.issave = false;
				} else if (ddict.filetype == "Note") {
					// The Note type loads nothing, so the auto-export timer is stopped before the
					// message naming the unsupported extension is shown.
					timer自动导出字典.Enabled = false;
					// The "SelbeVia-" prefix is stripped before taking the extension, so only
					// the file name's own suffix is shown.
					FileInfo noteFile = new FileInfo(fileName.Replace("SelbeVia-", ""));
					MessageBox.Show("暂时不支持 " + noteFile.Extension + " 类型文件汉化！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} else if (ddict.filetype == "isreadonlytrue") {
					// isreadonlytrue stops the timer without any message box, and the save and
					// dictionary handlers also stay silent for this type.
					timer自动导出字典.Enabled = false;
				} else {
					timer自动导出字典.Enabled = false;
					MessageBox.Show("未知错误!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			} else {
				timer自动导出字典.Enabled = false;
				MessageBox.Show("文件路径大于 255 !请重新选择文件！", "路径错误：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// The count is read from listView1 after whichever branch ran, so it is updated even
			// when nothing new was loaded.
			tool搜索结果.Text = "全部资源：" + listView1.Items.Count;
			// The setting is compared with the exact string "true", so "True" or an empty value
			// skips the offer. The offer does not depend on which branch ran above.
			if (SetSX.is是否提示立即汉化 == "true") {
				DialogResult answer = MessageBox.Show("您是否要立即进行汉化？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
				if (answer == DialogResult.Yes) {
					// These are the same steps as the start-translation command: isreadch and
					// timer1 are set before ShowDialog, which does not return until the edit
					// window closes.
					ddict.isreadch = true;
					timer1.Enabled = true;
					ListEditRsc editForm = new ListEditRsc();
					editForm.ShowDialog();
				}
			}
		}
		
		/// <summary>
		/// Each loaded type has its own writer. Note gets an unsupported message and isreadonlytrue
		/// does nothing. Any other value, including the state before a file is opened, asks the
		/// user to pick a file first.
		/// </summary>
		private void 保存文件SToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ddict.filetype == "rscascii") {
				saversc();
			} else if (ddict.filetype == "py") {
				savePY();
			} else if (ddict.filetype == "pyc") {
				savePYC();
			} else if (ddict.filetype == "erroruincode") {
				urscsave保存汉化后的U码RSC文件();
			} else if (ddict.filetype == "errorexe") {
				exesave保存汉化后的EXE文件();
			} else if (ddict.filetype == "errorapp") {
				save文本文件();
			} else if (ddict.filetype == "Note") {
				MessageBox.Show("暂时不支持汉化的类型", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else if (!(ddict.filetype == "isreadonlytrue")) {
				MessageBox.Show("请先选择您要汉化的文件！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// The six loadable types share the single MakeDdict routine, and the fallbacks are the
		/// same as in the save command.
		/// </summary>
		private void 制作字典MToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ddict.filetype == "rscascii" || ddict.filetype == "py" || ddict.filetype == "pyc" ||
			    ddict.filetype == "erroruincode" || ddict.filetype == "errorexe" || ddict.filetype == "errorapp") {
				MakeDdict();
			} else if (ddict.filetype == "Note") {
				MessageBox.Show("暂时不支持汉化的类型", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else if (!(ddict.filetype == "isreadonlytrue")) {
				MessageBox.Show("请先选择您要汉化的文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		/// <summary>
		/// Unlike the other dictionary commands, this one has no type check. py and pyc have their
		/// own importers, and every other value, including Note or no file, goes to drzd.
		/// </summary>
		private void 导入字典RToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ddict.filetype == "py") {
				drzdPY();
			} else if (ddict.filetype == "pyc") {
				drzdPYC();
			} else {
				drzd();
			}
			// Opening a file resets isdrzd to false, so this menu becomes visible only if isdrzd
			// has been set true since the last open.
			toolStripDropDownButton字典操作.Visible = isdrzd;
		}
		
		private void 导出字典UToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Export follows the same checks as 制作字典, with dczd as the shared routine for the six
			// loadable types.
			if (ddict.filetype == "rscascii" || ddict.filetype == "py" || ddict.filetype == "pyc" ||
			    ddict.filetype == "erroruincode" || ddict.filetype == "errorexe" || ddict.filetype == "errorapp") {
				dczd();
			} else if (ddict.filetype == "Note") {
				MessageBox.Show("暂时不支持汉化的类型", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			} else if (!(ddict.filetype == "isreadonlytrue")) {
				MessageBox.Show("请先选择您要汉化的文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		private void 开始汉化KToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// isreadch and timer1 are set before the dialog opens, because ShowDialog blocks this
			// handler until ListEditRsc is closed.
			ddict.isreadch = true;
			timer1.Enabled = true;
			ListEditRsc editForm = new ListEditRsc();
			editForm.ShowDialog();
		}
		
		private void 脱壳加壳UToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			// Tool windows opened with Show are modeless, so the main window stays usable beside
			// them. About, SendInfo and RegistForm use ShowDialog and block instead.
			EXEup unpackForm = new EXEup();
			unpackForm.Show();
		}
		
		private void 签名ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			rscSignForm signForm = new rscSignForm();
			signForm.Show();
		}
		
		private void toolStripMenuItem5提取字典_Click(object sender, EventArgs e)
		{
			RscToIct extractForm = new RscToIct();
			extractForm.Show();
		}
		
		private void toolStripMenuItem6提取EXE字典_Click(object sender, EventArgs e)
		{
			EXEtoICTForm extractForm = new EXEtoICTForm();
			extractForm.Show();
		}
		
		private void 关于软件ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			About aboutForm = new About();
			aboutForm.ShowDialog();
		}
		
		private void 测试意见ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SendInfo sendForm = new SendInfo();
			sendForm.ShowDialog();
		}
		
		private void 合并字典HToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DdictMake mergeForm = new DdictMake();
			mergeForm.Show();
		}
		
		private void eXE自动汉化AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EXEAutoHHform autoForm = new EXEAutoHHform();
			autoForm.Show();
		}
		
		private void 网页教程WToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		
		private void 本地帮助DToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("本地帮助还没有制作，\n如果您愿意制作本地帮助，\n我会把您制作的教程添加到这里面\n什么是本地帮助\n本地帮助就是一个图文使用本软件的教程的CHM文件\n如果您制作请联系我。", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		
		private void a码RSC汉化视频教程AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Each tutorial item passes one fixed address straight to Process.Start, with no check
			// beforehand, so every click makes a new launch.
			Process.Start("http://videos.example/a-rsc.html");
		}
		
		private void u码RSC汉化视频教程UToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://videos.example/u-rsc.html");
		}
		
		private void pYC汉化视频教程PToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://videos.example/pyc.html");
		}
		
		private void eXE汉化视频教程EToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://videos.example/exe.html");
		}
		
		private void 软件设置视频教程JToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}
		
		private void a码RSC汉化视频教程下载AToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The download items work the same way, each with its own fixed address.
			Process.Start("http://downloads.example/tutorials/A码汉化视频教程.rm");
		}
		
		private void u码RSC汉化视频教程下载IToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/U码RSC汉化视频教程.rm");
		}
		
		private void pYC汉化视频教程下载WToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/PYC汉化视频教程.rm");
		}
		
		private void eXE汉化视频教程下载RToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/EXE汉化教程.rm");
		}
		
		private void 进制修改偏移地址视频教程HToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/16进制修改偏移地址视频教程.swf");
		}
		
		private void 汉化狂人18视频教程查找相同单词查看没有汉化单词其它BToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/汉化狂人-1.8-视频教程.swf");
		}
		
		private void 软件设置视频教程下载JToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/汉化狂人的一些设置.rm");
		}
		
		private void 书签提取RSC字典提取EXE字典自动汉化EXE视频教程ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Process.Start("http://downloads.example/tutorials/书签-提取RSC字典-提取EXE字典-自动汉化EXE视频教程.rar");
		}
		
		private void 字典分享SToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Two checks run in order. First the boolean Set.is用来判断文件是否下载成功 must be true,
			// otherwise the network message shows. Then Set.iS用来判断是否可以分享字典 must equal the exact
			// string "true", otherwise the feature-closed message shows. Every path shows exactly
			// one dialog.
			if (Set.is用来判断文件是否下载成功) {
				if (Set.iS用来判断是否可以分享字典 == "true") {
					DdictSend sendForm = new DdictSend();
					sendForm.ShowDialog();
					return;
				}
				MessageBox.Show("此功能已关闭！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			MessageBox.Show("您的计算机没有连接到网络！无法分享您的字典！", "更新提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		
		private void 查看分享VToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Viewing shares needs only the first of those checks, and the share form opens
			// modeless.
			if (Set.is用来判断文件是否下载成功) {
				Share分享者信息 shareForm = new Share分享者信息();
				shareForm.Show();
				return;
			}
			MessageBox.Show("您的计算机没有连接到网络！无法查看已经分享的字典！", "更新提示：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		
		private void 软件注册RToolStripMenuItem_Click(object sender, EventArgs e)
		{
			RegistForm registForm = new RegistForm();
			registForm.ShowDialog();
		}
		
		private void notifyIcon1_Click(object sender, EventArgs e)
		{
			// Clicking the tray icon calls base.Show to make the main form visible again.
			base.Show();
		}
		
		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			// Edits the row at Index through an input box. The result goes into listView1 and into
			// ddict.ch and ddict.chleng at that same position. An empty list only shows the
			// no-resources message.
			if (listView1.Items.Count > 0) {
				string defaultText = "";
				string text1 = "";
				// When column 2 already holds a translation, the prompt starts from it and also
				// shows the column 1 text. Otherwise the prompt starts from the column 1 text
				// itself.
				if (listView1.Items[Index].SubItems[2].Text != "") {
					defaultText = listView1.Items[Index].SubItems[2].Text;
					text1 = Microsoft.VisualBasic.Interaction.InputBox("请输入数据：\n请直接输入汉化后的数据!\n感谢使用汉化狂人这个工具，我们的网址：\nhttp://www.toolhome.example\n\n英文：\n" + listView1.Items[Index].SubItems[1].Text, "提示", defaultText, -1, -1);
					// For errorexe and erroruincode, an edit of an existing translation is cut to
					// the column 1 length. With column 1 "Open" (4 characters) and 6 typed
					// characters, only the first 4 are kept. The length check further down can
					// therefore only reject input on a row with no translation yet.
					if ((ddict.filetype == "errorexe" || ddict.filetype == "erroruincode") && listView1.Items[Index].SubItems[1].Text.Length < text1.Length) {
						text1 = text1.Substring(0, listView1.Items[Index].SubItems[1].Text.Length);
					}
				} else {
					defaultText = listView1.Items[Index].SubItems[1].Text;
					text1 = Microsoft.VisualBasic.Interaction.InputBox("请输入数据：\n请直接输入汉化后的数据!\n感谢使用汉化狂人这个工具，我们的网址：\nhttp://www.toolhome.example", "提示", defaultText, -1, -1);
				}
				// InputBox returns an empty string on Cancel, so cancelling or clearing the box
				// stores nothing; only the row colour is set at the end.
				if (text1 != "") {
					if (ddict.filetype == "rscascii") {
						listView1.Items[Index].SubItems[2].Text = text1;
						// RemoveAt followed by Insert at Index replaces the entry in place without
						// shifting later rows. The rscascii length is characters times 2 plus 2: a
						// 3-character translation gives 8, which is stored as a string and shown
						// in column 5.
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,(ddict.ch[Index].ToString().Length * 2 + 2).ToString());
						listView1.Items[Index].SubItems[5].Text = (ddict.ch[Index].ToString().Length * 2 + 2).ToString();
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
						// The same-word option must equal the exact string "true". find receives
						// the column 1 text, the new translation and the computed length.
						if (Set.is是否查找相同单词 == "true") {
							this.find(listView1.Items[Index].SubItems[1].Text, text1, ddict.ch[Index].ToString().Length * 2 + 2);
						}
					} else if (ddict.filetype == "py") {
						// py counts length as characters times 3, so 4 characters give 12. Unlike
						// pyc, this branch does not update column 5 or call find.
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,text1.Length * 3);
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
					} else if (ddict.filetype == "pyc") {
						// pyc uses the same times-3 length, which is also shown in column 5 and
						// passed to find.
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,text1.Length * 3);
						listView1.Items[Index].SubItems[5].Text = (text1.Length * 3).ToString();
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
						if (Set.is是否查找相同单词 == "true") {
							this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length * 3);
						}
					} else if (ddict.filetype == "erroruincode") {
						// erroruincode keeps the length in plain characters and refuses a
						// translation longer than the column 1 text. After the warning, text1 is
						// emptied and nothing is stored.
						if (text1.Length > listView1.Items[Index].SubItems[1].Text.Length) {
							MessageBox.Show("您输入的中文件长度大于英文长度，\n建议您把中文件修改短一点!", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							text1 = "";
						} else {
							listView1.Items[Index].SubItems[2].Text = text1;
							ddict.ch.RemoveAt(Index);
							ddict.ch.Insert(Index,text1);
							ddict.chleng.RemoveAt(Index);
							ddict.chleng.Insert(Index,text1.Length);
							listView1.Items[Index].SubItems[5].Text = text1.Length.ToString();
							ddict.intex = Index;
							ddict.isreadch = true;
							ddict.isset = true;
							if (Set.is是否查找相同单词 == "true") {
								this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length);
							}
						}
					} else if (ddict.filetype == "errorexe") {
						// errorexe applies the same length limit. It then chooses the
						// exehh.addtepy marker from the extension in the window title, after
						// stripping the "SelbeVia-" prefix.
						if (text1.Length > listView1.Items[Index].SubItems[1].Text.Length) {
							MessageBox.Show("您输入的中文件长度大于英文长度\n建议您把中文件修改短一点!", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							text1 = "";
						} else {
							FileInfo fileInfo2 = new FileInfo(this.Text.Replace("SelbeVia-", ""));
							// .exe and .dll rows get the marker "2000". An extension outside the
							// four tested here leaves the row and all lists unchanged.
							if (fileInfo2.Extension.ToLower() == ".exe" || fileInfo2.Extension.ToLower() == ".dll") {
								exehh.addtepy.RemoveAt(Index);
								exehh.addtepy.Insert(Index,"2000");
								listView1.Items[Index].SubItems[2].Text = text1;
								ddict.ch.RemoveAt(Index);
								ddict.ch.Insert(Index,text1);
								ddict.chleng.RemoveAt(Index);
								ddict.chleng.Insert(Index,text1.Length);
								ddict.intex = Index;
								ddict.isreadch = true;
								ddict.isset = true;
								listView1.Items[Index].SubItems[5].Text = text1.Length.ToString();
								if (Set.is是否查找相同单词 == "true") {
									this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length);
								}
							} else if (fileInfo2.Extension.ToLower() == ".arsc" || fileInfo2.Extension.ToLower() == ".xml") {
								exehh.addtepy.RemoveAt(Index);
								exehh.addtepy.Insert(Index,"0B20");
								listView1.Items[Index].SubItems[2].Text = text1;
								ddict.ch.RemoveAt(Index);
								ddict.ch.Insert(Index,text1);
								ddict.chleng.RemoveAt(Index);
								ddict.chleng.Insert(Index,text1.Length);
								ddict.intex = Index;
								ddict.isreadch = true;
								ddict.isset = true;
								listView1.Items[Index].SubItems[5].Text = text1.Length.ToString();
								if (Set.is是否查找相同单词 == "true") {
									this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length);
								}
							}
						}
					} else if (ddict.filetype == "errorapp") {
						// errorapp uses the rscascii length rule of characters times 2 plus 2, but
						// does not call find.
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,(ddict.ch[Index].ToString().Length * 2 + 2).ToString());
						listView1.Items[Index].SubItems[5].Text = (ddict.ch[Index].ToString().Length * 2 + 2).ToString();
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
					} else if (ddict.filetype == "Note") {
						MessageBox.Show("暂时不支持汉化的类型", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					} else if (!(ddict.filetype == "isreadonlytrue")) {
						MessageBox.Show("请先选择您要汉化的文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// The row is recoloured on every path through a non-empty list, including cancel
				// and rejected input.
				listView1.Items[Index].BackColor = System.Drawing.Color.WhiteSmoke;
				return;
			}
			MessageBox.Show("列表无资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		
		#region 查找相同单词自动汉化
		private void tool多个翻译显示_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Applies the entry chosen in the alternatives box to the row at Index, with the same
		/// per-type updates as the double-click edit.
		/// </summary>
		private void tool多个翻译显示_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listView1.Items.Count > 0) {
				string text1 = "";
				// The chosen text is used only when the row already has a translation in column 2.
				// On an untranslated row text1 stays empty, so only the colour changes.
				if (listView1.Items[Index].SubItems[2].Text != "") {
					text1 = tool多个翻译显示.Text;
					listView1.Items[Index].BackColor = System.Drawing.Color.WhiteSmoke;
					// The same cut as in the double-click edit applies here: 6 chosen characters
					// against a 4-character column 1 keep only the first 4.
					if (ddict.filetype == "errorexe" || ddict.filetype == "erroruincode") {
						if (listView1.Items[Index].SubItems[1].Text.Length < text1.Length) {
							text1 = text1.Substring(0, listView1.Items[Index].SubItems[1].Text.Length);
						}
					}
				}
				if (text1 != "") {
					// Stored lengths follow the double-click rules. For a 2-character text,
					// rscascii and errorapp store 6, py and pyc store 6, and erroruincode and
					// errorexe store 2.
					if (ddict.filetype == "rscascii") {
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,(ddict.ch[Index].ToString().Length * 2 + 2).ToString());
						listView1.Items[Index].SubItems[5].Text = (ddict.ch[Index].ToString().Length * 2 + 2).ToString();
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
						if (Set.is是否查找相同单词 == "true") {
							this.find(listView1.Items[Index].SubItems[1].Text, text1, ddict.ch[Index].ToString().Length * 2 + 2);
						}
					} else if (ddict.filetype == "py") {
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,text1.Length * 3);
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
					} else if (ddict.filetype == "pyc") {
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,text1.Length * 3);
						listView1.Items[Index].SubItems[5].Text = (text1.Length * 3).ToString();
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
						if (Set.is是否查找相同单词 == "true") {
							this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length * 3);
						}
					} else if (ddict.filetype == "erroruincode") {
						if (text1.Length > listView1.Items[Index].SubItems[1].Text.Length) {
							MessageBox.Show("您输入的中文件长度大于英文长度，\n建议您把中文件修改短一点!", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							text1 = "";
						} else {
							listView1.Items[Index].SubItems[2].Text = text1;
							ddict.ch.RemoveAt(Index);
							ddict.ch.Insert(Index,text1);
							ddict.chleng.RemoveAt(Index);
							ddict.chleng.Insert(Index,text1.Length);
							listView1.Items[Index].SubItems[5].Text = text1.Length.ToString();
							ddict.intex = Index;
							ddict.isreadch = true;
							ddict.isset = true;
							if (Set.is是否查找相同单词 == "true") {
								this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length);
							}
						}
					} else if (ddict.filetype == "errorexe") {
						if (text1.Length > listView1.Items[Index].SubItems[1].Text.Length) {
							MessageBox.Show("您输入的中文件长度大于英文长度\n建议您把中文件修改短一点!", "提示信息:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							text1 = "";
						} else {
							// As in the double-click path, .arsc and .xml rows get "0B20".
							string extension = new FileInfo(this.Text.Replace("SelbeVia-", "")).Extension.ToLower();
							exehh.addtepy.RemoveAt(Index);
							// Here any extension other than .arsc or .xml gets "2000", not only
							// .exe and .dll.
							exehh.addtepy.Insert(Index,extension == ".arsc" || extension == ".xml" ? "0B20" : "2000");
							listView1.Items[Index].SubItems[2].Text = text1;
							ddict.ch.RemoveAt(Index);
							ddict.ch.Insert(Index,text1);
							ddict.chleng.RemoveAt(Index);
							ddict.chleng.Insert(Index,text1.Length);
							ddict.intex = Index;
							ddict.isreadch = true;
							ddict.isset = true;
							listView1.Items[Index].SubItems[5].Text = text1.Length.ToString();
							if (Set.is是否查找相同单词 == "true") {
								this.find(listView1.Items[Index].SubItems[1].Text, text1, text1.Length);
							}
						}
					} else if (ddict.filetype == "errorapp") {
						listView1.Items[Index].SubItems[2].Text = text1;
						ddict.ch.RemoveAt(Index);
						ddict.ch.Insert(Index,text1);
						ddict.chleng.RemoveAt(Index);
						ddict.chleng.Insert(Index,(ddict.ch[Index].ToString().Length * 2 + 2).ToString());
						listView1.Items[Index].SubItems[5].Text = (ddict.ch[Index].ToString().Length * 2 + 2).ToString();
						ddict.intex = Index;
						ddict.isreadch = true;
						ddict.isset = true;
					} else if (ddict.filetype == "Note") {
						MessageBox.Show("暂时不支持汉化的类型", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					} else if (!(ddict.filetype == "isreadonlytrue")) {
						MessageBox.Show("请先选择您要汉化的文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				// As in the double-click handler, the row is recoloured whether or not anything
				// was stored.
				listView1.Items[Index].BackColor = System.Drawing.Color.WhiteSmoke;
				return;
			}
			MessageBox.Show("列表无资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		#endregion
		
	}
}
