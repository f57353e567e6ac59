/*
 * Drives the network features of MainForm against the servers the Servers fixture runs. Their
 * addresses come from Servers.Settings, and the uploads and mails they receive land under
 * Servers.Folder. Each test starts the app, clicks a menu and lets a Dialogs scope record message
 * texts and fill in the forms that open, then checks the recorded messages and the files on the
 * server side. Tests that depend on the start-up update check go through StartChecked, so that
 * check has finished first. OfflineTests takes no fixture and expects each job to report an error
 * instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

/// <summary>Network jobs against the stand-in servers.</summary>
public class NetworkTests : IClassFixture<Servers>
{
    /// <summary>
    /// Clears the flag before starting, so the wait only passes once the start-up download sets it
    /// again; a value left true by an earlier test would let the wait pass at once.
    /// </summary>
    static MainForm StartChecked()
    {
        Set.is用来判断文件是否下载成功 = false;
        MainForm form = App.Start(Servers.Settings);
        Assert.True(App.Wait(() => Set.is用来判断文件是否下载成功));
        return form;
    }

    /// <summary>The mails the SMTP stand-in received, with their base64 parts decoded.</summary>
    static string[] Mails()
    {
        // Reads every file under the mail folder and appends the UTF-8 decoding of each run of
        // consecutive lines made only of base64 characters (four or more per line), so a check for
        // plain text such as "Open|打开" also matches a body that was sent base64-encoded.
        return Directory.GetFiles(Path.Combine(Servers.Folder, "mail"), "*", SearchOption.AllDirectories).Select(File.ReadAllText)
            .Select(m => m + string.Concat(System.Text.RegularExpressions.Regex.Matches(m, @"(?m)^(?:[A-Za-z0-9+/=]{4,}\r?\n)+")
                .Cast<System.Text.RegularExpressions.Match>().Select(b => System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(b.Value)))))
            .ToArray();
    }

    [Fact]
    public void TheUpdateCheckAtStartAllowsSharing()
    {
        MainForm form = StartChecked();
        Assert.Equal("true", Set.iS用来判断是否可以分享字典);
        Assert.Equal("1", Set.is用来判断主程序是否要更新);
        Assert.True(File.Exists(Path.Combine(App.Bin, "Update.xml")));
        form.Close();

        // Changing the 主程序是否要更新 element from 1 to 0 in the served Update.xml makes the next start
        // show a 发现新版本 message; the original text is written back afterwards so later tests see
        // the value 1 again.
        string update = Path.Combine(Servers.Folder, "ftp/Update.xml"), current = File.ReadAllText(update);
        File.WriteAllText(update, current.Replace("<主程序是否要更新>1<", "<主程序是否要更新>0<"));
        using (Dialogs dialogs = new Dialogs())
        {
            form = StartChecked();
            Assert.True(App.Wait(() => dialogs.Messages.Any(m => m.Contains("发现新版本"))));
        }
        File.WriteAllText(update, current);
        form.Close();
    }

    [Fact]
    public void SharingUploadsTheDictionaryAndTheListAndSendsTheMail()
    {
        MainForm form = StartChecked();
        string ict = Files.Text("shared.ict", "Open|打开\n");
        // The first press has no dictionary path, the second has every field filled but a
        // malformed mail address, and the third has a valid one; the three messages checked below
        // come from these presses.
        Action<Form> fill = f =>
        {
            Dialogs.Press(f, "btn分享字典发送邮件");
            f.Controls.Find("txt分享字典路径", true)[0].Text = ict;
            // Each entry is a control name and its text, separated by '|'.
            foreach (var field in new[] { "txt分享者网名|小明", "txt字典名称|菜单", "txt字典版本|1.0", "txt分享者邮件|bad-address", "txt字典介绍|菜单翻译" })
            {
                f.Controls.Find(field.Split('|')[0], true)[0].Text = field.Split('|')[1];
            }
            Dialogs.Press(f, "btn分享字典发送邮件");
            f.Controls.Find("txt分享者邮件", true)[0].Text = "ming@mail.example";
            Dialogs.Press(f, "btn分享字典发送邮件");
        };
        using (Dialogs dialogs = new Dialogs(fill))
        {
            App.Click(form, "字典分享SToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("请选择您要分享的字典文件"));
            Assert.Contains(dialogs.Messages, m => m.Contains("您输入的邮件地址错误"));
            Assert.Contains(dialogs.Messages, m => m.Contains("分享字典成功"));
        }
        string[] uploaded = Directory.GetFiles(Path.Combine(Servers.Folder, "ftp"), "*", SearchOption.AllDirectories);
        // The dictionary is uploaded under 字典分享目录 and the shared list under 软件更新文件夹, and the list
        // keeps the entry already on the server next to the new sharer.
        Assert.Contains(uploaded, f => f.EndsWith("/字典分享目录/shared.ict"));
        string list = File.ReadAllText(uploaded.Single(f => f.EndsWith("/软件更新文件夹/ShareDdictInfo.xml")));
        Assert.Contains("<分享者名称>小明</分享者名称>", list);
        Assert.Contains("<分享者名称>示例作者</分享者名称>", list);
        Assert.Contains(Mails(), m => m.Contains("Open|打开"));
        form.Close();
    }

    [Fact]
    public void SharesAreListedFromTheServerAndARowFillsTheFields()
    {
        MainForm form = StartChecked();
        using (new Dialogs())
        {
            App.Click(form, "查看分享VToolStripMenuItem");
        }
        Form shares = Application.OpenForms.OfType<Share分享者信息>().Single();
        ListView list = (ListView)shares.Controls.Find("listView1", true)[0];
        Assert.Equal("示例作者", list.Items[0].Text);
        list.Items[0].Selected = true;
        Assert.Equal("常用菜单", shares.Controls.Find("txt字典名称", true)[0].Text);
        Assert.Equal("http://download.dict-share.example/files/menu.ict", shares.Controls.Find("txt字典路径", true)[0].Text);
        shares.Close();

        // With no list on the server at the first look of a run, the read error is shown and the
        // form stays empty.
        App.Get<System.Data.DataSet>(typeof(Share分享者信息), "ds").Tables.Clear();
        // The index is moved aside on the server and the local copy in App.Bin is deleted, so the
        // list can be read from neither place.
        string index = Directory.GetFiles(Servers.Folder, "ShareDdictInfo.xml", SearchOption.AllDirectories).Single();
        File.Move(index, index + ".away");
        File.Delete(Path.Combine(App.Bin, "ShareDdictInfo.xml"));
        Exception thrown = null;
        // Records any exception that reaches the UI thread unhandled; the later null check shows
        // the missing list is reported by message only.
        System.Threading.ThreadExceptionEventHandler caught = (s, e) => thrown = e.Exception;
        Application.ThreadException += caught;
        using (Dialogs dialogs = new Dialogs())
        {
            App.Click(form, "查看分享VToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("读取分享者信息错误"));
        }
        Application.ThreadException -= caught;
        Assert.Null(thrown);
        File.Move(index + ".away", index);
        Application.OpenForms.OfType<Share分享者信息>().Single().Close();
        form.Close();
    }

    [Fact]
    public void TheDownloadListShowsTheFtpFilesAndSearchPicksOne()
    {
        File.WriteAllText(Path.Combine(Servers.Folder, "ftp/games.ict"), "Start|开始\n");
        MainForm form = App.Start(Servers.Settings);
        App.Click(form, "下载字典YToolStripMenuItem");
        Form download = Application.OpenForms.OfType<FormDownloadIct>().Single();
        Dialogs.Press(download, "btn获取ftp字典列表");
        ListBox files = (ListBox)download.Controls.Find("listBox1", true)[0];
        // Each FTP file is listed as a download URL, and the search box ignores case: "GAMES" puts
        // the games.ict URL into txturl.
        Assert.Contains("http://downloads.example/ictfile/games.ict", files.Items.Cast<string>());
        download.Controls.Find("txt搜索", true)[0].Text = "GAMES";
        Assert.Equal("http://downloads.example/ictfile/games.ict", download.Controls.Find("txturl", true)[0].Text);
        download.Close();
        form.Close();
    }

    [Fact]
    public void OnlineTranslationFillsTheRowsTheServerKnows()
    {
        MainForm form = App.Start(Servers.Settings);
        App.Open(form, Files.Text("online.txt", "Open\nUnknown words\nHelp\n"));
        App.Click(form, "toolStripMenuItem13");
        // The middle line gets no translation from the server, so its cell stays empty while the
        // known lines are filled.
        Assert.Equal(new[] { "打开", "", "帮助" }, App.Column(form, 2));
        form.Close();
    }

    [Fact]
    public void AdviceIsSentByMail()
    {
        MainForm form = App.Start(Servers.Settings);
        Action<Form> write = f =>
        {
            f.Controls["txt姓名"].Text = "小红";
            f.Controls["txt邮件"].Text = "hong@mail.example";
            f.Controls["txt内容"].Text = "very useful";
            Dialogs.Press(f, "btn发送");
        };
        using (Dialogs dialogs = new Dialogs(write))
        {
            App.Click(form, "测试意见ToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("发送成功"));
        }
        Assert.Contains(Mails(), m => m.Contains("very useful"));
        form.Close();
    }
}

/// <summary>The same jobs with the stand-in servers stopped: each shows its own message.</summary>
public class OfflineTests
{
    [Fact]
    public void WithoutTheServersEachNetworkJobShowsItsError()
    {
        // Preset to true so the wait below passes only when the failed start-up download clears
        // the flag.
        Set.is用来判断文件是否下载成功 = true;
        MainForm form = App.Start(Servers.Settings);
        Assert.True(App.Wait(() => !Set.is用来判断文件是否下载成功));
        // The one form handler fills in the advice form, sends it and closes it, so its mail
        // failure is recorded among the messages.
        using (Dialogs dialogs = new Dialogs((Action<Form>)(f =>
        {
            f.Controls["txt姓名"].Text = "小红";
            f.Controls["txt邮件"].Text = "hong@mail.example";
            f.Controls["txt内容"].Text = "text";
            Dialogs.Press(f, "btn发送");
            f.Close();
        })))
        {
            App.Click(form, "字典分享SToolStripMenuItem");
            App.Click(form, "查看分享VToolStripMenuItem");
            App.Click(form, "测试意见ToolStripMenuItem");
            App.Click(form, "下载字典YToolStripMenuItem");
            Form download = Application.OpenForms.OfType<FormDownloadIct>().Single();
            Dialogs.Press(download, "btn获取ftp字典列表");
            download.Close();
            Assert.Contains("更新提示：: 您的计算机没有连接到网络！无法分享您的字典！", dialogs.Messages);
            Assert.Contains("更新提示：: 您的计算机没有连接到网络！无法查看已经分享的字典！", dialogs.Messages);
            Assert.Contains(dialogs.Messages, m => m.StartsWith("错误提示：: 邮件发送失败"));
            Assert.Contains(dialogs.Messages, m => m.StartsWith("错误提示："));
        }
        form.Close();
    }
}
