/*
 * Runs the open, translate, save and reopen cycle for each file type MainForm handles: compressed
 * and Unicode RSC, Python source, pyc and class files, S60 EXE and text language files. It also
 * checks that unsupported and read-only files are refused. Translate and Save drive the list and
 * the save menu with their dialog answers queued, and each test compares the saved bytes or the
 * reopened list with the expected text.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

/// <summary>Open, translate a row, save, reopen: one test per file type.</summary>
public class TranslateTests
{
    /// <summary>Double-clicks a row and types the translation into the input box.</summary>
    internal static void Translate(MainForm form, int row, string text)
    {
        // Clearing the selection first leaves only the given row selected when the double-click
        // handler runs.
        App.List(form).SelectedIndices.Clear();
        App.List(form).Items[row].Selected = true;
        using (new Dialogs(text))
        {
            App.Call(form, "listView1_DoubleClick", null, System.EventArgs.Empty);
        }
    }

    static Dialogs Save(MainForm form, string path)
    {
        // Deleting the target first makes sure the file checked afterwards comes from this save.
        File.Delete(path);
        Dialogs dialogs = new Dialogs(path);
        App.Click(form, "保存文件SToolStripMenuItem");
        // Waits for the completion message; the caller disposes the returned Dialogs, so it keeps
        // answering and recording until then.
        App.Wait(() => dialogs.Messages.Any(m => m.Contains("文件保存完成")));
        return dialogs;
    }

    [Fact]
    public void CompressedRscIsRebuiltWithTheTranslationAndSigned()
    {
        MainForm form = App.Start();
        string help = new string('h', 300), chinese = new string('帮', 128);
        App.Open(form, Files.Rsc("menu.rsc", "Open", "Save file", "Open", help));
        Assert.Equal("rscascii", ddict.filetype);
        Assert.Equal(new[] { "Open", "Save file", "Open", help }, App.Column(form, 1));
        Translate(form, 0, "打开");
        // Translating row 0 also fills row 2, which has the same text "Open".
        Assert.Equal(new[] { "打开", "", "打开", "" }, App.Column(form, 2));
        // 小 and 清 are 0F 5C 05 6E in UTF-16: no typed line break. A long text keeps 0x81.
        Translate(form, 1, "小清");
        Translate(form, 3, chinese);
        string saved = App.Path_("汉化-menu.rsc");
        using (Save(form, saved)) { }
        // Saving also writes a signature, which ViewSign reads back.
        Assert.StartsWith("本文件使用 SelbeVia 汉化", new rscSign().ViewSign(saved));
        App.Open(form, saved);
        // The reopened file lists the translations as its source strings, including the
        // 128-character one.
        Assert.Equal(new[] { "打开", "小清", "打开", chinese }, App.Column(form, 1));
        form.Close();
    }

    [Fact]
    public void UnicodeRscIsTranslatedInPlace()
    {
        MainForm form = App.Start();
        string path = Files.URsc("ucode.rsc", "Open", "Close");
        App.Open(form, path);
        Assert.Equal("erroruincode", ddict.filetype);
        Assert.Equal(new[] { "Open", "Close" }, App.Column(form, 1));
        Assert.Equal(new[] { "1", "2" }, App.Column(form, 0));
        Translate(form, 1, "关闭");
        string saved = App.Path_("汉化-ucode.rsc");
        using (Save(form, saved)) { }
        byte[] before = File.ReadAllBytes(path), after = File.ReadAllBytes(saved);
        // The Unicode file is changed in place, so its size stays the same.
        Assert.Equal(before.Length, after.Length);
        App.Open(form, saved);
        Assert.StartsWith("关闭", App.Cell(form, 1, 1));
        Assert.Equal("Open", App.Cell(form, 0, 1));
        form.Close();
    }

    [Fact]
    public void PySourceGetsTheTranslationAsUnicodeEscapes()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Text("demo.py", "print(\"Open file\")\nx = 'Save'  # 'no'\ny = \"\\u6587\\u4ef6\"\n"));
        Assert.Equal("py", ddict.filetype);
        Assert.Equal(new[] { "Open file", "Save", "文件" }, App.Column(form, 1));
        Translate(form, 0, "打开文件");
        string saved = App.Path_("汉化-demo.py");
        using (Save(form, saved)) { }
        Assert.Equal("print(\"\\u6253\\u5F00\\u6587\\u4EF6\")\nx = 'Save'  # 'no'\ny = \"\\u6587\\u4ef6\"\n", File.ReadAllText(saved));
        App.Open(form, saved);
        Assert.Equal("打开文件", App.Cell(form, 0, 1));
        form.Close();
    }

    [Fact]
    public void PycAndClassStringsAreRewrittenWithTheirNewLength()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Pyc("demo.pyc", "Hello world", "Quit"));
        Assert.Equal("pyc", ddict.filetype);
        Assert.Equal(new[] { "Hello world", "Quit" }, App.Column(form, 1));
        Translate(form, 0, "你好世界");
        string saved = App.Path_("汉化-demo.pyc");
        using (Save(form, saved)) { }
        using (Dialogs again = new Dialogs(App.Path_("again.pyc")))
        {
            App.Click(form, "保存文件SToolStripMenuItem");
            // Saving again after a finished save shows this message and writes no file.
            Assert.Contains(again.Messages, m => m.Contains("文件已经汉化完成"));
        }
        Assert.False(File.Exists(App.Path_("again.pyc")));
        App.Open(form, saved);
        Assert.Equal(new[] { "你好世界", "Quit" }, App.Column(form, 1));
        // A second translation replaces all the bytes of the first; a typed \n is a line break.
        Translate(form, 0, "你们好");
        Translate(form, 1, "退出\\n再见");
        saved = App.Path_("汉化2-demo.pyc");
        using (Save(form, saved)) { }
        // Each string is an "s" byte followed by a four-byte length with the low byte first: 你们好
        // is 9 bytes of UTF-8, and 退出, a line break and 再见 make 13 (0x0D).
        Assert.Contains("s\u0009\0\0\0你们好s\u000d\0\0\0退出\n再见N(", Encoding.UTF8.GetString(File.ReadAllBytes(saved)));
        // A file ending in an "s" byte opens.
        File.AppendAllText(saved, "s");
        App.Open(form, saved);
        Assert.Equal(new[] { "你们好", "退出\\n再见" }, App.Column(form, 1));

        App.Open(form, Files.Class("Demo.class", "Start game", "Exit"));
        Assert.Equal(new[] { "Start game", "Exit" }, App.Column(form, 1));
        Translate(form, 0, "开始游戏");
        saved = App.Path_("汉化-Demo.class");
        using (Save(form, saved)) { }
        App.Open(form, saved);
        Assert.Equal(new[] { "开始游戏", "Exit" }, App.Column(form, 1));
        form.Close();
    }

    [Fact]
    public void S60ExeIsPatchedInPlaceWithSpacesAfterAShortTranslation()
    {
        MainForm form = App.Start();
        string path = Files.Exe("app.exe", "Open", "Options");
        App.Open(form, path);
        Assert.Equal("errorexe", ddict.filetype);
        Assert.Equal(new[] { "Open", "Options" }, App.Column(form, 1));
        Translate(form, 1, "选项");
        string saved = App.Path_("汉化-app.exe");
        using (Save(form, saved)) { }
        byte[] before = File.ReadAllBytes(path), after = File.ReadAllBytes(saved);
        // Column 3 holds the string's byte offset in the file.
        int at = int.Parse(App.Cell(form, 1, 3));
        byte[] expected = Encoding.Unicode.GetBytes("选项     ");
        // The 2-character translation is padded with five spaces to the 7 characters of "Options",
        // so 14 bytes of UTF-16 replace it and every other byte stays as it was.
        Assert.Equal(expected, after.Skip(at).Take(14).ToArray());
        for (int i = 0; i < before.Length; i++)
        {
            if (i < at || i >= at + 14) Assert.Equal(before[i], after[i]);
        }
        form.Close();
    }

    [Fact]
    public void TextLanguageFileKeepsItsOtherLines()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Text("lang.txt", "Open\r\nSave file\r\n\r\nExit\r\n"));
        Assert.Equal("errorapp", ddict.filetype);
        Assert.Equal(new[] { "Open", "Save file", "Exit" }, App.Column(form, 1));
        Translate(form, 2, "退出");
        string saved = App.Path_("汉化-lang.txt");
        using (Save(form, saved)) { }
        // The empty line, which is not listed, is kept in the saved file along with the other
        // lines and their CRLF endings.
        Assert.Equal("Open\r\nSave file\r\n\r\n退出\r\n", File.ReadAllText(saved));
        form.Close();
    }

    [Fact]
    public void UnsupportedAndReadOnlyFilesAreRefusedWithTheirMessages()
    {
        MainForm form = App.Start();
        using (Dialogs dialogs = new Dialogs(Files.Text("data.xyz", "Open")))
        {
            App.Click(form, "打开文件OToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("暂时不支持 .xyz 类型文件汉化"));
        }
        string locked = Files.Text("locked.txt", "Open");
        // A read-only file is refused: filetype becomes isreadonlytrue, a message mentioning 只读 is
        // shown, and the list stays empty.
        File.SetAttributes(locked, FileAttributes.ReadOnly);
        using (Dialogs dialogs = new Dialogs(locked))
        {
            App.Click(form, "打开文件OToolStripMenuItem");
            Assert.Equal("isreadonlytrue", ddict.filetype);
            Assert.Contains(dialogs.Messages, m => m.Contains("只读"));
        }
        // The attribute is cleared so the file can be overwritten or deleted later.
        File.SetAttributes(locked, FileAttributes.Normal);
        Assert.Empty(App.List(form).Items);
        form.Close();
    }
}
