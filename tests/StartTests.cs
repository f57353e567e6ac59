/*
 * Starts the app with its language file and checks the title and the six list columns, then checks
 * that closing writes true as the first line of Exit.bin.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartShowsTheTitleFromTheLanguageFileAndClosingRecordsANormalExit()
    {
        MainForm form = App.Start();
        Assert.Equal("SelbeVia 4.0 版", form.Text);
        Assert.Equal(MainForm.formlang[205], form.Text);
        Assert.Equal(6, App.List(form).Columns.Count);
        form.Close();
        Assert.Equal("true", File.ReadAllLines(Path.Combine(App.Bin, "Exit.bin"), Encoding.Unicode)[0]);
    }
}
