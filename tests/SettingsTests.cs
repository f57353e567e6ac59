/*
 * Checks the settings dialog, the about and testers windows, and registration through MainForm
 * menus. Values set in the dialog are read back from Set.xmlpath and by a second MainForm. An
 * unregistered copy is checked to refuse saving a file above 2KB.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

/// <summary>Settings, about, registration and help links.</summary>
public class SettingsTests
{
    [Fact]
    public void AChangedSettingIsWrittenTakesEffectAndSurvivesARestart()
    {
        MainForm form = App.Start();
        Action<Form> change = f =>
        {
            ((CheckBox)f.Controls.Find("is退出时是否提示", true)[0]).Checked = true;
            f.Controls.Find("is皮肤名称", true)[0].Text = "Blue.ssk";
            // The RSC count gets an empty text and the PYC count a fractional value; the settings
            // file then holds 2 and 3 for them.
            f.Controls.Find("RSCANum", true)[0].Text = "";
            ((NumericUpDown)f.Controls.Find("PYCNum", true)[0]).Value = 2.6m;
            f.Controls.Find("is语言名称", true)[0].Text = "";
            Dialogs.Press(f, "btn确定");
        };
        using (Dialogs dialogs = new Dialogs(change))
        {
            App.Click(form, "设置软件属性ToolStripMenuItem");
            Assert.Empty(dialogs.Messages);
        }
        Assert.Contains("<is退出时是否提示>true</is退出时是否提示>", File.ReadAllText(Set.xmlpath));
        Assert.Contains("<RSCANum>2</RSCANum>", File.ReadAllText(Set.xmlpath));
        Assert.Contains("<PYCNum>3</PYCNum>", File.ReadAllText(Set.xmlpath));
        // Answering No to the exit question keeps the form open, which proves the exit prompt
        // setting took effect.
        using (Dialogs dialogs = new Dialogs(new Dialogs.Reply("确定要退出", DialogResult.No)))
        {
            form.Close();
            Assert.Contains(dialogs.Messages, m => m.Contains("确定要退出"));
        }
        Assert.True(form.Visible);
        // The values are changed in memory first, so the asserts below can only pass if the new
        // form loads them from the settings file.
        SetSX.is退出时是否提示 = "false";
        Set.is皮肤名称 = "";
        MainForm again = new MainForm();
        again.Show();
        Assert.Equal("true", SetSX.is退出时是否提示);
        Assert.Equal("Blue.ssk", Set.is皮肤名称);
        // Without a language file the window keeps its own texts and the rest of the start runs.
        Assert.Equal("汉化狂人 4.0 版 By 示例作者", again.Text);
        Assert.NotNull(App.List(again).ContextMenuStrip);
        // Answering Yes to the exit question lets both windows close.
        using (new Dialogs(new Dialogs.Reply("确定要退出", DialogResult.Yes)))
        {
            again.Close();
            form.Close();
        }
    }

    [Fact]
    public void AboutAndTestersShowTheirTexts()
    {
        MainForm form = App.Start();
        string about = null, testers = null;
        // The two handlers answer the two windows in the order they open: the about text is the
        // first control's text, and the testers text is the window title.
        using (new Dialogs((Action<Form>)(f => { about = f.Controls[0].Text; f.Close(); }), (Action<Form>)(f => { testers = f.Text; f.Close(); })))
        {
            App.Click(form, "关于软件ToolStripMenuItem");
            App.Click(form, "测试人员SToolStripMenuItem");
        }
        Assert.StartsWith("SelbeVia 4.0 版", about);
        Assert.Equal(MainForm.formlang[2], testers);
        form.Close();
    }

    [Fact]
    public void AWrongRegistrationCodeIsRefusedAndTheSizeLimitStays()
    {
        MainForm form = App.Start();
        string machine = null;
        Action<Form> register = f =>
        {
            // Reads the machine code the form shows, then tries a code of 32 hex digits that the
            // form rejects.
            machine = f.Controls["txt机器码"].Text;
            f.Controls["txt注册码"].Text = "0123456789ABCDEF0123456789ABCDEF";
            Dialogs.Press(f, "btn注册");
            f.Close();
        };
        using (Dialogs dialogs = new Dialogs(register))
        {
            App.Click(form, "软件注册RToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("注册码错误"));
        }
        Assert.Equal(MainForm.regpcuid, machine);
        Assert.Equal(16, machine.Length);
        Assert.False(MainForm.isregist);
        Assert.False(File.Exists(Path.Combine(App.Bin, "Regist.txt")));

        // Twelve strings of 250 characters make 3000 bytes of text, so the file lands between 3000
        // and 3100 bytes, above the 2KB save limit for an unregistered copy.
        string big = Files.Rsc("big.rsc", Enumerable.Range(0, 12).Select(i => new string((char)('a' + i), 250)).ToArray());
        Assert.InRange(new FileInfo(big).Length, 3000, 3100);
        App.Open(form, big);
        string saved = App.Path_("汉化-big.rsc");
        File.Delete(saved);
        using (Dialogs dialogs = new Dialogs(saved))
        {
            App.Click(form, "保存文件SToolStripMenuItem");
            Assert.Contains(dialogs.Messages, m => m.Contains("未注册版本！无法保存大于 2KB 的文件"));
        }
        // The refused save writes no file at the chosen path.
        Assert.False(File.Exists(saved));
        form.Close();
    }
}
