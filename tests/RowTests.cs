/*
 * Exercises MainForm's file handling without any server: type detection by extension and RSC
 * header, reading strings from a hand-built RSC, the file filter, the IsChina text test, list
 * search, the step-by-step translation dialog and the shield list. Each test starts a form, opens
 * files made by Files, and reads the results from the list columns and the ddict fields.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

/// <summary>The rules the translation jobs rest on: file types, readable strings, search, the
/// step-by-step translation dialog, the shield list.</summary>
public class RowTests
{
    [Fact]
    public void FileTypeFollowsTheExtensionAndTheRscHeader()
    {
        MainForm form = App.Start();
        // Each pair is a file and the ddict.filetype value FileTYPE must set for it; the RSC cases
        // come from Files.Rsc and Files.URsc, and the others differ only by extension.
        string[][] cases = {
            new[] { Files.Rsc("a.r01", "Open"), "rscascii" }, new[] { Files.URsc("u.rsc", "Open"), "erroruincode" },
            new[] { Files.Text("b.dll", "x"), "errorexe" }, new[] { Files.Text("c.ini", "x"), "errorapp" },
            new[] { Files.Text("d.class", "x"), "pyc" }, new[] { Files.Text("e.rs", "x"), "Note" } };
        foreach (string[] c in cases)
        {
            App.Call(form, "FileTYPE", c[0]);
            Assert.Equal(c[1], ddict.filetype);
        }
        // One compressed resource of several strings: an empty one, "Open", "A" with a Unicode
        // run to its end, "Help".
        byte[] strings = { 0, 0, 0, 0, 0, 4, 4, 79, 112, 101, 110, 0, 6, 6, 65, 0x0F, 0x62, 0x53, 0x5F, 0, 0, 4, 4, 72, 101, 108, 112 };
        // The file is a four-byte header, fifteen zero bytes, a byte of 1, the string data and
        // four closing bytes; the empty string yields no row, so three rows are read.
        App.Open(form, Files.Write("multi.rsc", new byte[] { 0x6B, 0x4A, 0x1F, 0x10 }.Concat(new byte[15]).Concat(new byte[] { 1 })
            .Concat(strings).Concat(new byte[] { 20, 0, 47, 0 }).ToArray()));
        Assert.Equal(new[] { "Open", "A打开", "Help" }, App.Column(form, 1));
        App.Call(form, "FileFilter", "py");
        Assert.StartsWith("Py File(*.py)|*.py|Rsc File", ddict.fileFilter);
        Assert.EndsWith("|全部文件(*.*)|*.*", ddict.fileFilter);
        form.Close();
    }

    [Fact]
    public void OnlyReadableTextCountsAsAPycString()
    {
        // Carriage return, line feed and tab are accepted, while other control characters and the
        // U+FFFD replacement character are not.
        Assert.True(MainForm.IsChina("Line one\r\n\tline two"));
        Assert.False(MainForm.IsChina("c\u0001\u0002"));
        Assert.False(MainForm.IsChina("bad \uFFFD"));
    }

    [Fact]
    public void SearchSelectsTheRowsThatContainTheTextAndCountsThem()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Text("menu.txt", "Open file\nSave\nopen all\n"));
        ToolStripTextBox box = App.Get<ToolStripTextBox>(form, "toolTXT输入要搜索的内容");
        box.Text = "OPEN";
        // Matching ignores case, so "OPEN" selects rows 0 and 2 but not "Save", and the label
        // shows the count 2.
        Assert.Equal(new[] { 0, 2 }, App.List(form).SelectedIndices.Cast<int>().ToArray());
        Assert.Equal("搜索结果：2", App.Get<ToolStripLabel>(form, "tool搜索结果").Text);
        box.Text = "";
        Assert.Empty(App.List(form).SelectedIndices);
        form.Close();
    }

    [Fact]
    public void StartTranslatingStepsThroughTheRowsAndTheTimerCopiesThemIntoTheList()
    {
        MainForm form = App.Start();
        App.Open(form, Files.Rsc("steps.rsc", "Open", "Back", "Exit"));
        // The second row is passed with no text typed, so its translation stays empty; the dialog
        // must show no message along the way.
        System.Action<Form> type = f =>
        {
            f.Controls["txt译文"].Text = "打开";
            Dialogs.Press(f, "btn下一条");
            Assert.Equal("Back", f.Controls["txt原文"].Text);
            Dialogs.Press(f, "btn下一条");
            f.Controls["txt译文"].Text = "退出程序";
            Dialogs.Press(f, "btn关闭");
        };
        using (Dialogs dialogs = new Dialogs(type))
        {
            App.Click(form, "开始汉化KToolStripMenuItem");
            Assert.Empty(dialogs.Messages);
        }
        // The translations reach the list through a timer, hence the wait for the third row's
        // cell.
        App.Wait(() => App.Cell(form, 2, 2) != "");
        Assert.Equal(new[] { "打开", "", "退出程序" }, App.List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text).ToArray());
        Assert.Equal("10", App.Cell(form, 2, 5));
        Assert.Equal("退出程序", ddict.ch[2]);

        App.Open(form, Files.Rsc("next.rsc", "Help", "Back"));
        string shown = null;
        // Opening another file makes the dialog start again at that file's first row rather than
        // at the earlier position.
        using (new Dialogs((System.Action<Form>)(f => shown = f.Controls["txt原文"].Text)))
        {
            App.Click(form, "开始汉化KToolStripMenuItem");
        }
        Assert.Equal("Help", shown);
        form.Close();
    }

    [Fact]
    public void AShieldedTextIsSavedToTheListAndNoLongerListed()
    {
        MainForm form = App.Start();
        string path = Files.Rsc("shield.rsc", "Open", "OK");
        App.Open(form, path);
        App.List(form).Items[1].Selected = true;
        App.Click(form, "添加选中词条ToolStripMenuItem");
        Assert.Equal(new[] { "OK" }, File.ReadAllLines(MainForm.ShieldPath));
        using (Dialogs dialogs = new Dialogs())
        {
            App.Click(form, "显示屏蔽列表ToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.EndsWith("全局屏蔽：1\nOK"));
        }
        form.Close();
        // A fresh form reads the shield file written above, so "OK" is left out of the list when
        // the same file is opened again.
        form = new MainForm();
        form.Show();
        App.Open(form, path);
        Assert.Equal(new[] { "Open" }, App.List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
        form.Close();
    }
}
