/*
 * Drives the tool windows that MainForm's menus open: RSC and EXE dictionary extraction, automatic
 * EXE translation, unpacking, RSC signing, MBM info and the untranslated-bytes view, plus the
 * separate DataConversion program. Window opens a tool from a menu, and Press clicks one of its
 * buttons while queueing the answers its file dialogs and forms need. Results are checked in the
 * written files, in the tool's controls and in the static fields of the classes involved.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

/// <summary>Tool windows started from the main window, and the DataConversion program.</summary>
public class ToolTests
{
    /// <summary>
    /// Returns the last open form of type T, so the window this click opened is found even if an
    /// earlier one of the same type is still open.
    /// </summary>
    static T Window<T>(MainForm main, string menu) where T : Form
    {
        App.Click(main, menu);
        return Application.OpenForms.OfType<T>().Last();
    }

    /// <summary>
    /// The answers are handed in order to the dialogs the button opens; DoEvents runs any posted
    /// work before the Dialogs scope ends.
    /// </summary>
    static void Press(Form form, string button, params object[] answers)
    {
        using (new Dialogs(answers))
        {
            Dialogs.Press(form, button);
            Application.DoEvents();
        }
    }

    [Fact]
    public void RscDictionaryPairsTheEnglishAndTranslatedStrings()
    {
        MainForm main = App.Start();
        RscToIct tool = Window<RscToIct>(main, "toolStripMenuItem5提取字典");
        string ict = App.Path_("rsc.ict");
        Press(tool, "btn打开英文版RSC", Files.Rsc("en.rsc", "Open", "Help", "OK"));
        // Before the translated file is read there is nothing to pair.
        Press(tool, "btn导出字典", ict);
        // Lines starting with '|' are left out here and below, so only lines with an English part
        // are counted.
        Assert.Empty(File.ReadAllLines(ict).Where(l => !l.StartsWith("|")));
        Press(tool, "btn打开汉化版RSC", Files.Rsc("zh.rsc", "打开", "帮助", "OK"));
        // Delete and modify with no row selected only ask for one.
        tool.Controls.Find("txtEN", true)[0].Text = "x";
        tool.Controls.Find("txtCH", true)[0].Text = "y";
        using (Dialogs dialogs = new Dialogs())
        {
            App.Call(tool, "toolStripMenuItem1删除_Click", null, EventArgs.Empty);
            App.Call(tool, "修改SToolStripMenuItem_Click", null, EventArgs.Empty);
            // With no row selected, each handler shows a prompt; together they must show three
            // such messages, and the export below shows that no pair was changed.
            Assert.Equal(3, dialogs.Messages.Count(m => m.Contains("请选择要")));
        }
        Press(tool, "btn导出字典", ict);
        // Strings with the same text in both files, such as "OK", are not exported as pairs.
        Assert.Equal(new[] { "Open|打开", "Help|帮助" }, File.ReadAllLines(ict).Where(l => !l.StartsWith("|")).ToArray());
        string help = null;
        Press(tool, "btn帮助", (Action<Form>)(f => { help = f.Text; f.Close(); }));
        Assert.Equal("RSC 文件提取字典帮助", help);
        tool.Close();
        main.Close();
    }

    [Fact]
    public void ExeDictionaryAndAutomaticTranslationCarryTheOldTranslationsToTheNewExe()
    {
        MainForm main = App.Start();
        // Each Chinese string has the character count of its English one: "打开  " pads to the 4 of
        // "Open", "选项     " pads to the 7 of "Options", and "第一\n第二行啊啊" has 8, like "Line\nTwo".
        string en = Files.Exe("old-en.exe", "Open", "Options", "Line\nTwo"), zh = Files.Exe("old-zh.exe", "打开  ", "选项     ", "第一\n第二行啊啊");
        EXEtoICTForm extract = Window<EXEtoICTForm>(main, "toolStripMenuItem6提取EXE字典");
        string ict = App.Path_("exe.ict");
        // Other files picked first in the same window leave nothing behind.
        Press(extract, "btn选择旧版英文EXE", Files.Exe("first-en.exe", "Exit"));
        Press(extract, "btn选择旧版中文EXE", Files.Exe("first-zh.exe", "退出"));
        Press(extract, "btn提取EXE字典", App.Path_("first.ict"));
        Press(extract, "btn选择旧版英文EXE", en);
        Press(extract, "btn选择旧版中文EXE", zh);
        Press(extract, "btn提取EXE字典", ict);
        // A line break is written into the dictionary as the two characters backslash and n.
        Assert.Equal(new[] { "Open|打开  ", "Options|选项     ", "Line\\nTwo|第一\\n第二行啊啊" }, File.ReadAllLines(ict).Take(3).ToArray());
        string help = null;
        Press(extract, "btn帮助", (Action<Form>)(f => { help = f.Controls[0].Text; f.Close(); }));
        Assert.Equal(MainForm.formlang[61], help);
        extract.Close();

        string newer = Files.Exe("new-en.exe", "About", "Options", "Open"), saved = App.Path_("new-zh.exe");
        File.Delete(saved);
        EXEAutoHHform auto = Window<EXEAutoHHform>(main, "eXE自动汉化AToolStripMenuItem");
        Press(auto, "btn选择旧版英文EXE", en);
        Press(auto, "btn选择旧版中文EXE", zh);
        Press(auto, "btn选择新版EXE", newer);
        Press(auto, "btn自动汉化", saved);
        // The new EXE is read as UTF-16: "Open" and "Options" take the old translations, while
        // "About", which has no old pair, stays in English.
        string text = Encoding.Unicode.GetString(File.ReadAllBytes(saved));
        Assert.Contains("About", text);
        Assert.Contains("选项     ", text);
        Assert.Contains("打开  ", text);
        Assert.DoesNotContain("Open", text);
        help = null;
        Press(auto, "btn帮助", (Action<Form>)(f => { help = f.Text; f.Close(); }));
        Assert.Equal("自动汉化 EXE 帮助", help);
        auto.Close();
        main.Close();
    }

    [Fact]
    public void UnpackRunsEveryChosenFileThroughElftranOnItsThread()
    {
        MainForm main = App.Start();
        EXEup unpack = Window<EXEup>(main, "脱壳加壳UToolStripMenuItem1");
        string a = Files.Exe("a.exe", "One"), b = Files.Exe("b.dll", "Two");
        // The empty file at this path ends up holding the bytes of b.dll, the last file run
        // through the tool.
        File.WriteAllBytes(Path.Combine(App.Work, "C:/tep.exe"), new byte[0]);
        Press(unpack, "btn选择文件", (object)new[] { a, b });
        Press(unpack, "btn脱壳");
        ListBox files = (ListBox)unpack.Controls["listBox文件"];
        Assert.True(App.Wait(() => files.Items.Cast<string>().All(f => f.StartsWith("无需脱壳："))));
        Assert.Equal(new[] { "无需脱壳：" + a, "无需脱壳：" + b }, files.Items.Cast<string>().ToArray());
        Assert.Equal(File.ReadAllBytes(b), File.ReadAllBytes(Path.Combine(App.Work, "C:/tep.exe")));
        // A second run over files already marked leaves the list unchanged; the button being
        // enabled again marks the end of that run.
        Press(unpack, "btn脱壳");
        Assert.True(App.Wait(() => unpack.Controls["btn脱壳"].Enabled));
        Assert.Equal(new[] { "无需脱壳：" + a, "无需脱壳：" + b }, files.Items.Cast<string>().ToArray());
        unpack.Close();
        main.Close();
    }

    [Fact]
    public void ASignedRscShowsItsSignatureAndStillReads()
    {
        MainForm main = App.Start();
        rscSignForm sign = Window<rscSignForm>(main, "签名ToolStripMenuItem");
        string path = Files.Rsc("tosign.rsc", "Open", "Help"), signed = App.Path_("signed.rsc");
        File.Delete(signed);
        // A two-byte file answers the open dialog and is refused with the 提示信息 message checked
        // below.
        using (Dialogs dialogs = new Dialogs(Files.Write("tiny.rsc", new byte[] { 1, 2 })))
        {
            Dialogs.Press(sign, "btn打开RSC文件");
            Application.DoEvents();
            Assert.Contains("提示信息：: 没有修改过的RSC文件", dialogs.Messages);
        }
        Press(sign, "btn打开RSC文件", path);
        // A text whose record would pass 255 bytes is refused.
        sign.Controls.Find("txt签名内容", true)[0].Text = new string('签', 100);
        using (Dialogs dialogs = new Dialogs(signed))
        {
            Dialogs.Press(sign, "btn签名文件");
            Assert.Contains("错误提示：: 签名内容太长！", dialogs.Messages);
        }
        sign.Controls.Find("txt签名内容", true)[0].Text = "测试签名";
        Press(sign, "btn签名文件", signed);
        // Signed once, the open file is not signed again.
        Assert.False(sign.Controls.Find("btn签名文件", true)[0].Enabled);
        sign.Close();
        // ViewSign reads the stored text back from the signed file and gives an empty string for
        // the unsigned one, and the main window still reads both strings of the signed file.
        Assert.Equal("测试签名", new rscSign().ViewSign(signed));
        Assert.Equal("", new rscSign().ViewSign(path));
        App.Open(main, signed);
        Assert.Equal(new[] { "Open", "Help" }, App.List(main).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
        using (Dialogs dialogs = new Dialogs())
        {
            App.Click(main, "查看签名VToolStripMenuItem");
            Assert.Contains("签名内容：: 测试签名", dialogs.Messages);
        }
        main.Close();
    }

    [Fact]
    public void MbmInfoIsReadBackAndTheBatchFilesAreWritten()
    {
        MainForm main = App.Start();
        MBM mbm = Window<MBM>(main, "mBM汉化MToolStripMenuItem");
        // The numbers are width, height and depth for each image in turn: 16x16 at depth 24 and
        // 32x20 at depth 12, as the asserts below read back.
        Press(mbm, "btn选择MBM文件", Files.Mbm("icons.mbm", 16, 16, 24, 32, 20, 12));
        Assert.Equal(2, mbmuppa.imagenum);
        Assert.Equal(new[] { "24", "12" }, mbmuppa.imagedepth.ToArray());
        Assert.Equal(new[] { "16x16 pixels", "32x20 pixels" }, mbmuppa.imagesize.ToArray());
        string folder = Path.Combine(App.Work, "C:/icons");
        // The batch files go to a folder named after the MBM file; the unpack file names each
        // image as a numbered bmp, and the pack file passes each depth as a /c option.
        Assert.Contains("/u \"C:\\icons.mbm\" \"", File.ReadAllText(Path.Combine(folder, "解包MBM批量命令.bat"), Encoding.Default));
        Assert.Contains("\\2.bmp\"", File.ReadAllText(Path.Combine(folder, "解包MBM批量命令.bat"), Encoding.Default));
        string pack = File.ReadAllText(Path.Combine(folder, "打包MBM批量命令.bat"), Encoding.Default);
        Assert.Contains("bmconv.exe\" \"C:\\已经修改icons.mbm\" \"/c24", pack);
        Assert.Contains("\"/c12", pack);
        mbm.Close();
        main.Close();
    }

    [Fact]
    public void UntranslatedBytesAreShownAfterAFileIsOpen()
    {
        MainForm main = App.Start();
        App.Open(main, Files.URsc("rest.rsc", "Open", "Close"));
        FinallyWordForm rest = Window<FinallyWordForm>(main, "toolStripMenuItem14");
        string hex = rest.Controls.Find("txtHex显示16进制数据", true)[0].Text;
        // Every token of exactly two characters in the view counts as one shown byte.
        Assert.Equal(1500 - 18, hex.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Count(h => h.Length == 2));
        rest.Close();
        // A compressed RSC of 37 bytes less "Open" and "Close".
        App.Open(main, Files.Rsc("rest-a.rsc", "Open", "Close"));
        rest = Window<FinallyWordForm>(main, "toolStripMenuItem14");
        hex = rest.Controls.Find("txtHex显示16进制数据", true)[0].Text;
        Assert.Equal(37 - 9, hex.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Count(h => h.Length == 2));
        rest.Close();
        main.Close();
    }

    [Fact]
    public void DataConversionTurnsADictionaryIntoTheOtherFormatAndBack()
    {
        // Loads the DataConversion build output and calls its entry point directly with
        // command-line arguments: -k turns the ict into the other format, and -f turns it back.
        var program = System.Reflection.Assembly.LoadFrom(Path.Combine(App.Repo, "src/DataConversion/bin/Debug/net48/DataConversion.exe")).EntryPoint;
        string ict = Files.Text("dc.ict", "Open|打开\nHelp|帮助\n"), db = App.Path_("dc.txt"), back = App.Path_("dc-back.ict");
        using (Dialogs dialogs = new Dialogs())
        {
            program.Invoke(null, new object[] { new[] { "-k", ict, db } });
            program.Invoke(null, new object[] { new[] { "-f", db, back } });
            Assert.Equal(2, dialogs.Messages.Count(m => m.Contains("转换完成")));
        }
        // Each pair is written on its own line in the bracketed form shown.
        Assert.Equal("【Open：：打开】", File.ReadAllLines(db)[0]);
        Assert.Equal(new[] { "Open|打开", "Help|帮助" }, File.ReadAllLines(back).Take(2).ToArray());
    }
}
