/*
 * Tests for the dictionary menu items of MainForm, driven the way a user would drive them. Each
 * test starts a fresh MainForm through App.Start, opens an input file built by Files, and clicks
 * menu items by their field names. Any file, message or program dialog that an item raises is
 * answered by a Dialogs scope. A Dialogs scope has to exist before the click, because the modal
 * dialog runs inside the click. The results are read back from column 2 of listView1 (the
 * translations) or from the files the program writes.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

/// <summary>Dictionary jobs on files opened from the main window.</summary>
public class DictionaryTests
{
    /// <summary>
    /// Joins the lines with "\n", ends with one more "\n", and writes UTF-8 without a BOM, because
    /// GetBytes emits no preamble. For example, Dict("a.ict", "x|y") writes the bytes of "x|y\n".
    /// </summary>
    static string Dict(string name, params string[] lines)
    {
        return Files.Write(name, Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n"));
    }

    [Fact]
    public void ImportMatchesCaseAndEscapedLineBreaksAndOffersSeveralCandidates()
    {
        MainForm form = App.Start();
        // A scope with no answers cancels any file dialog and presses OK on a message box, so the
        // message shown for an import with no file open is only recorded.
        using (Dialogs dialogs = new Dialogs())
        {
            App.Click(form, "导入字典RToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("请选择要汉化的文件"));
        }
        App.Open(form, Files.Rsc("import.rsc", "Open", "Line\nTwo", "Help"));
        // The C# literal "line\\ntwo" puts a backslash and an n into the dictionary, while the
        // opened text "Line\nTwo" holds a real line break.
        string dict = Dict("import.ict", "|open|注释", "OPEN|打开", "line\\ntwo|第一行\\n第二行", "open|开启");
        using (new Dialogs(dict))
        {
            App.Click(form, "导入字典RToolStripMenuItem");
        }
        // "open|开启" is the later of the two case-insensitive matches for "Open", so it fills the
        // cell. The escaped pair fills row 1. "Help" has no entry and stays empty.
        Assert.Equal(new[] { "开启", "第一行\\n第二行", "" }, App.Column(form, 2));
        Assert.True(App.Get<ToolStripDropDownButton>(form, "toolStripDropDownButton字典操作").Available);
        // The row with more than one candidate is painted RoyalBlue.
        Assert.Equal(System.Drawing.Color.RoyalBlue, App.List(form).Items[0].BackColor);

        App.List(form).SelectedIndices.Clear();
        App.List(form).Items[0].Selected = true;
        ToolStripComboBox candidates = App.Get<ToolStripComboBox>(form, "tool多个翻译显示");
        // The candidates appear in dictionary order, and the line starting with a bar is not among
        // them.
        Assert.Equal(new object[] { "打开", "开启" }, candidates.Items.Cast<object>().ToArray());
        candidates.SelectedIndex = 0;
        Assert.Equal("打开", App.Cell(form, 0, 2));

        App.Click(form, "显示有多个翻译的行ToolStripMenuItem");
        Assert.Equal(new[] { 0 }, App.List(form).SelectedIndices.Cast<int>().ToArray());
        App.Click(form, "清除所有多个翻译的行ToolStripMenuItem");
        Assert.Empty(App.List(form).SelectedIndices);
        // Clearing the rows restores the list's own background colour on the marked row.
        Assert.Equal(App.List(form).BackColor, App.List(form).Items[0].BackColor);

        App.Open(form, Files.Rsc("other.rsc", "Open", "Help"));
        // Opening another file empties the candidate list and its text, so old candidates cannot
        // be picked for the new rows.
        Assert.Empty(candidates.Items);
        Assert.Equal("", candidates.Text);
        App.Click(form, "显示有多个翻译的行ToolStripMenuItem");
        Assert.Empty(App.List(form).SelectedIndices);

        // A pick in an .arsc file fills the rest of the row with 0B20, as a typed one does.
        App.Open(form, Files.Exe("pick.arsc", "Open"));
        using (new Dialogs(dict))
        {
            App.Click(form, "导入字典RToolStripMenuItem");
        }
        App.List(form).Items[0].Selected = true;
        candidates.SelectedIndex = 0;
        // exehh.addtepy is checked as it stands after the pick.
        Assert.Equal("0B20", exehh.addtepy[0]);
        form.Close();
    }

    [Fact]
    public void ImportFillsEveryMatchingRowOfPyAndPycFiles()
    {
        MainForm form = App.Start();
        string dict = Dict("py.ict", "open file|打开文件", "quit|退出");
        // The same dictionary must fill a plain .py text file and a .pyc file whose marshal
        // strings Files.Pyc writes.
        foreach (string path in new[] { Files.Text("import.py", "a = 'Open file'\nb = \"Quit\"\n"), Files.Pyc("import.pyc", "Open file", "Quit") })
        {
            App.Open(form, path);
            using (new Dialogs(dict))
            {
                App.Click(form, "导入字典RToolStripMenuItem");
            }
            Assert.Equal(new[] { "打开文件", "退出" }, App.Column(form, 2));
        }
        form.Close();
    }

    [Fact]
    public void DatDictionaryIsDecryptedWithTheProgramKey()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Rsc("dat.rsc", "Open", "Help"));
        string dat = App.Path_("dict.dat");
        // Encrypts a plain dictionary to the .dat path with this key. The line with no bar yields
        // no translation, as the expected column shows.
        MainForm.CryptoHelp.EncryptFile(Dict("plain.ict", "open|打开", "a line with no bar", "help|帮助"), dat, "DICT_KEY_PLACEHOLDER");
        using (new Dialogs(dat))
        {
            App.Click(form, "导入Dat字典ToolStripMenuItem");
        }
        Assert.Equal(new[] { "打开", "帮助" }, App.Column(form, 2));
        form.Close();
    }

    [Fact]
    public void ExportedDictionaryImportsBackToTheSameTranslations()
    {
        MainForm form = App.Start();
        // This file is reopened later, so that the import starts from empty cells.
        string path = Files.Text("export.txt", "Open\nSave\nHelp\n");
        App.Open(form, path);
        TranslateTests.Translate(form, 0, "打开");
        TranslateTests.Translate(form, 2, "帮助");
        string exported = App.Path_("export.ict");
        using (new Dialogs(exported))
        {
            App.Click(form, "导出字典UToolStripMenuItem");
        }
        // Only translated rows are checked in the export. The import below leaves "Save" empty.
        Assert.Contains("Open|打开", File.ReadAllLines(exported));
        App.Open(form, path);
        Assert.Equal(new[] { "", "", "" }, App.Column(form, 2));
        using (new Dialogs(exported))
        {
            App.Click(form, "导入字典RToolStripMenuItem");
        }
        Assert.Equal(new[] { "打开", "", "帮助" }, App.Column(form, 2));
        // A second line format, 【original：：translation】, fills the remaining row and keeps the two
        // imported translations.
        using (new Dialogs(Dict("storm.txt", "【Save：：保存】")))
        {
            App.Click(form, "导入字典RToolStripMenuItem");
        }
        Assert.Equal(new[] { "打开", "保存", "帮助" }, App.Column(form, 2));
        form.Close();
    }

    [Fact]
    public void BuiltInDictionaryIsOfferedOnOpenAndNewTranslationsAreAddedToIt()
    {
        // The settings pairs are added after the defaults in App.Start, so they turn both built-in
        // dictionary options back on.
        MainForm form = App.Start("isQdictfile", "true", "isdictrjyn", "true");
        Dialogs.Reply builtIn = new Dialogs.Reply("自带字典", DialogResult.Yes);
        App.Open(form, Files.Rsc("earlier.rsc", "Alpha", "Beta"), builtIn);
        App.Open(form, Files.Rsc("builtin.rsc", "Open", "Quit"), builtIn);
        // "Open" is filled from the shipped Ddict.ict that App.Start restored. "Quit" has no entry
        // there.
        Assert.Equal(new[] { "打开", "" }, App.Column(form, 2));
        TranslateTests.Translate(form, 1, "退出程序");
        Assert.Contains(SaveWithOffer(form, "builtin.rsc", "Quit|退出程序"), m => m.Contains("发现 1 个新的单词翻译"));
        Assert.Contains("Quit|退出程序", File.ReadAllLines(Set.DdictPath));
        // The auto-exported dictionary sits under App.Work's "C:" folder, which stands for drive
        // C.
        Assert.Contains("Quit|退出程序", File.ReadAllLines(Path.Combine(App.Work, "C:/builtin.rsc.ict")));

        // A word typed after importing another dictionary is added to the built-in one, which keeps its own.
        App.Open(form, Files.Rsc("imported.rsc", "Later", "Sooner"));
        using (new Dialogs(Dict("imported.ict", "later|稍后")))
        {
            App.Click(form, "导入字典RToolStripMenuItem");
        }
        TranslateTests.Translate(form, 1, "更早");
        SaveWithOffer(form, "imported.rsc", "Sooner|更早");
        string[] builtInLines = File.ReadAllLines(Set.DdictPath);
        Assert.Contains("open|打开", builtInLines);
        Assert.Contains("Sooner|更早", builtInLines);
        // An imported dictionary is never merged into the built-in one. Only the word typed by the
        // user is added.
        Assert.DoesNotContain("later|稍后", builtInLines);
        form.Close();
    }

    /// <summary>Saves the open file and returns the messages, once the auto-exported dictionary holds pair.</summary>
    static System.Collections.Generic.List<string> SaveWithOffer(MainForm form, string name, string pair)
    {
        // Same path as the auto-export that the program writes for the file being saved.
        string exported = Path.Combine(App.Work, "C:/" + name + ".ict");
        // The first queued answer is the save dialog's file name. The Reply accepts the offer to
        // add new words to the built-in dictionary.
        using (Dialogs dialogs = new Dialogs(App.Path_("汉化-" + name), new Dialogs.Reply("新的单词翻译", DialogResult.Yes)))
        {
            App.Click(form, "保存文件SToolStripMenuItem");
            // The export is polled while messages are pumped, because it can be written after the
            // click returns.
            App.Wait(() => File.Exists(exported) && File.ReadAllText(exported).Contains(pair));
            return dialogs.Messages;
        }
    }

    [Fact]
    public void EachNewWordIsOfferedOnceAndOnlyForTheOpenFile()
    {
        MainForm form = App.Start("isQdictfile", "true", "isdictrjyn", "true");
        App.Open(form, Files.Text("twice.txt", "Open\nConnect\nLeft\nRight\n"), new Dialogs.Reply("自带字典", DialogResult.Yes));
        TranslateTests.Translate(form, 1, "连接");
        // Each save reports only the words that are new since the last offer. After the second
        // save "Connect|连接" is therefore present exactly once.
        Assert.Contains(SaveWithOffer(form, "twice.txt", "Connect|连接"), m => m.Contains("发现 1 个"));
        TranslateTests.Translate(form, 2, "左");
        Assert.Contains(SaveWithOffer(form, "twice.txt", "Left|左"), m => m.Contains("发现 1 个"));
        Assert.Single(File.ReadAllLines(Set.DdictPath), l => l == "Connect|连接");

        App.Open(form, Files.Text("declined.txt", "One\nTwo\nThree\nFour\n"), new Dialogs.Reply("自带字典", DialogResult.No));
        TranslateTests.Translate(form, 3, "四");
        // Declining the built-in dictionary on open means no new-word offer is made when the file
        // is saved.
        Assert.DoesNotContain(SaveWithOffer(form, "declined.txt", "Four|四"), m => m.Contains("新的单词翻译"));
        form.Close();
    }

    [Fact]
    public void AMissingBuiltInDictionaryIsChosenWithFormAddIct()
    {
        string chosen = Dict("chosen.ict", "open|打开");
        // DdictPath names a file that does not exist, so the save has to ask for another one.
        MainForm form = App.Start("isdictrjyn", "true", "DdictPath", "missing.ict");
        App.Open(form, Files.Rsc("missing.rsc", "Open"));
        TranslateTests.Translate(form, 0, "打开");
        System.Action<Form> choose = f =>
        {
            f.Controls["txt字典路径"].Text = chosen;
            Dialogs.Press(f, "btn确定");
        };
        // The save dialog takes the file name. The program's own path dialog then takes the
        // action, which types the chosen path and presses 确定.
        using (Dialogs dialogs = new Dialogs(App.Path_("汉化-missing.rsc"), choose))
        {
            App.Click(form, "保存文件SToolStripMenuItem");
            // Polls until the settings file records the chosen path, because the write may happen
            // after the click returns.
            App.Wait(() => File.ReadAllText(Set.xmlpath).Contains(chosen));
            Assert.Contains(dialogs.Messages, m => m.Contains("软件自带字典文件不存在"));
        }
        Assert.Contains("<DdictPath>" + chosen + "</DdictPath>", File.ReadAllText(Set.xmlpath));
        form.Close();
    }

    [Fact]
    public void MakeDictionaryWritesTheRowsAndOpensTheChosenEditor()
    {
        string editor = App.Path_("editor.sh");
        // The script writes its first argument into "<argument>.opened", so the file's existence
        // shows that the editor was started with the dictionary.
        File.WriteAllText(editor, "#!/bin/sh\necho \"$1\" > \"$1.opened\"\n");
        System.Diagnostics.Process.Start("chmod", "+x " + editor).WaitForExit();
        // The trailing slash matters, because the made path below is built by plain concatenation.
        string folder = App.Path_("dicts") + "/";
        MainForm form = App.Start("DdictSavePath", folder, "is请选择制作字典时使用的文本编辑器", editor);
        App.Open(form, Files.Text("make.txt", "Open\nSave\n"));
        TranslateTests.Translate(form, 0, "打开");
        App.Click(form, "制作字典MToolStripMenuItem");
        string made = folder + "make.txt.ict";
        Assert.Contains("Open|打开", File.ReadAllLines(made));
        // An untranslated row is still written, with nothing after the bar.
        Assert.Contains("Save|", File.ReadAllLines(made));
        Assert.True(App.Wait(() => File.Exists(made + ".opened")));
        form.Close();
    }

    [Fact]
    public void ResourceTextHoldsEveryOriginal()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Rsc("res.rsc", "Open", "Help"));
        string text = App.Path_("res.txt");
        using (new Dialogs(text))
        {
            App.Click(form, "保存资源文件到TXTRToolStripMenuItem");
        }
        // Only the first two lines are compared, so whatever follows the originals is not checked.
        Assert.Equal(new[] { "Open", "Help" }, File.ReadAllLines(text).Take(2).ToArray());
        form.Close();
    }

    [Fact]
    public void MergedDictionaryKeepsTheFirstOfLinesThatDifferOnlyInCase()
    {
        MainForm form = App.Start();
        // "|comment" is a comment line, and "open|打开" differs from "Open|打开" only in case.
        string a = Dict("a.ict", "|comment", "Open|打开", "Help|帮助"), b = Dict("b.ict", "open|打开", "Exit|退出");
        string merged = App.Path_("merged.ict");
        App.Click(form, "合并字典HToolStripMenuItem");
        // The merge window is not modal, so it is found among the open forms and not answered by
        // Dialogs.
        Form merge = Application.OpenForms.OfType<DdictMake>().Single();
        // The string[] gives both dictionaries to the add dialog, and the next answer names the
        // merged file.
        using (new Dialogs(new[] { a, b }, merged))
        {
            Dialogs.Press(merge, "btn添加字典");
            Dialogs.Press(merge, "btn合并字典");
        }
        Assert.Equal(new[] { "Open|打开", "Help|帮助", "Exit|退出" }, File.ReadAllLines(merged));
        merge.Close();
        form.Close();
    }

    [Fact]
    public void ChineseConversionShowsTheErrorMonoGivesAndKeepsTheText()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Text("conv.txt", "Open\n"));
        TranslateTests.Translate(form, 0, "简体");
        using (Dialogs dialogs = new Dialogs())
        {
            App.Click(form, "简体转换到繁体ToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("简繁转换出错"));
        }
        // The failed conversion leaves the typed text unchanged.
        Assert.Equal("简体", App.Cell(form, 0, 2));
        form.Close();
    }

    [Fact]
    public void AutoExportedDictionaryIsOfferedBackAfterAnUnfinishedRun()
    {
        MainForm form = App.Start("isQdictfile", "true", "isdictrjyn", "true");
        Dialogs.Reply builtIn = new Dialogs.Reply("自带字典", DialogResult.Yes);
        string path = Files.Rsc("crash.rsc", "Open", "Print report", "Quit");
        App.Open(form, path, builtIn);
        TranslateTests.Translate(form, 2, "退出程序");
        // Calling the timer handler directly writes the crash-recovery files without waiting for
        // the timer.
        App.Call(form, "timer自动导出字典_Tick", null, System.EventArgs.Empty);
        Assert.Contains("Quit|退出程序", File.ReadAllLines(Path.Combine(App.Bin, "Exit.ict")));
        // Exit.bin is read as UTF-16. Its first line "false" is the marker that a new MainForm
        // treats as an unfinished run.
        Assert.Equal("false", File.ReadAllLines(Path.Combine(App.Bin, "Exit.bin"), Encoding.Unicode)[0]);

        MainForm again;
        // The new window offers to reload the file it finds, and the scope answers Yes to that and
        // to the built-in dictionary.
        using (Dialogs dialogs = new Dialogs(new Dialogs.Reply("没有正常退出", DialogResult.Yes), builtIn))
        {
            again = new MainForm();
            again.Show();
            Assert.Contains(dialogs.Messages, m => m.Contains(path));
        }
        Assert.Equal("SelbeVia-" + path, again.Text);
        Assert.Equal(new[] { "打开", "", "退出程序" }, App.Column(again, 2));
        string shown = null;
        // The translation dialog is moved one row on, to "Print report", and that row's
        // translation box is read.
        using (new Dialogs((System.Action<Form>)(f => { Dialogs.Press(f, "btn下一条"); shown = f.Controls["txt译文"].Text; })))
        {
            App.Click(again, "开始汉化KToolStripMenuItem");
        }
        Assert.Equal("", shown);
        TranslateTests.Translate(again, 1, "打印报告");
        // Both typed words, "Quit" and "Print report", count as new, so the offer reports 2.
        Assert.Contains(SaveWithOffer(again, "crash.rsc", "Print report|打印报告"), m => m.Contains("发现 2 个"));
        again.Close();
        form.Close();
    }
}
