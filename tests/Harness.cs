// Test helpers: a working folder that stands in for drive C, the start of MainForm as Program
// starts it, reflection onto the program's own members, and an answerer for the modal dialogs
// (message boxes, file dialogs, input boxes) that Mono runs as managed forms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelbeVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class App
{
    public static readonly string Bin = Application.StartupPath;
    public static readonly string Repo = Path.GetFullPath(Path.Combine(Bin, "../../../.."));
    public static readonly string Work = Path.Combine(Path.GetTempPath(), "selbevia-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);
    static readonly Dictionary<string, byte[]> pristine = new Dictionary<string, byte[]>();

    static App()
    {
        foreach (string name in new[] { "MySet.xml", "Shield.txt", "Ddict.ict" })
        {
            pristine[name] = File.ReadAllBytes(Path.Combine(Repo, "src/Data", name));
        }
        Directory.CreateDirectory(Path.Combine(Work, "C:"));
        Link("C:", Path.Combine(Work, "c:"));
        // A hard link: Mono gives a symbolic link's own size as the file's length.
        File.WriteAllBytes(Path.Combine(Work, "C:/tep.exe"), new byte[0]);
        System.Diagnostics.Process.Start("ln", "-f \"" + Path.Combine(Work, "C:/tep.exe") + "\" \"" + Path.Combine(Work, "c:\\tep.exe") + "\"").WaitForExit();
        File.Copy(Path.Combine(Repo, "stubs/elftran/elftran.exe"), Path.Combine(Work, "C:/elftran.exe"), true);
        Environment.CurrentDirectory = Work;
        Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs/windows") + ":" + Environment.GetEnvironmentVariable("PATH"));
        // The web is reached only through the HTTP stand-in (Servers), on this machine.
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + (Servers.Port + 2));
        Environment.SetEnvironmentVariable("no_proxy", "127.0.0.1,localhost");
    }

    static void Link(string target, string link)
    {
        if (!File.Exists(link) && !Directory.Exists(link))
        {
            System.Diagnostics.Process.Start("ln", "-sfn \"" + target + "\" \"" + link + "\"").WaitForExit();
        }
    }

    /// <summary>A path in the working folder for a test's own file.</summary>
    public static string Path_(string name)
    {
        string dir = Path.Combine(Work, "files");
        Directory.CreateDirectory(dir);
        return Path.Combine(dir, name);
    }

    /// <summary>Starts MainForm as Program.Main does, after putting the shipped data files back
    /// and writing the given settings into MySet.xml.</summary>
    public static MainForm Start(params string[] settings)
    {
        foreach (var file in pristine)
        {
            File.WriteAllBytes(Path.Combine(Bin, file.Key), file.Value);
        }
        foreach (string name in new[] { "Exit.bin", "Exit.ict", "Regist.txt" })
        {
            File.Delete(Path.Combine(Bin, name));
        }
        Set.Shield.Clear();
        MainForm.isregist = false;
        ddict.filetype = "";
        ddict.intex = 0;
        File.WriteAllText(Path.Combine(Bin, "MySet.xml"), Setting(File.ReadAllText(Path.Combine(Bin, "MySet.xml")),
            new[] { "is自动检测更新", "false", "is退出时是否提示", "false", "is是否提示立即汉化", "false", "isQdictfile", "false", "isdictrjyn", "false" }.Concat(settings).ToArray()));
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>Sets name/value pairs in the text of MySet.xml.</summary>
    public static string Setting(string xml, params string[] pairs)
    {
        for (int i = 0; i < pairs.Length; i += 2)
        {
            xml = System.Text.RegularExpressions.Regex.Replace(xml, "<" + pairs[i] + ">[^<]*</" + pairs[i] + ">", "<" + pairs[i] + ">" + pairs[i + 1] + "</" + pairs[i] + ">");
        }
        return xml;
    }

    public static object Call(object target, string name, params object[] args)
    {
        Type type = target as Type ?? target.GetType();
        MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length);
        try
        {
            return method.Invoke(target is Type ? null : target, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    public static T Get<T>(object target, string name)
    {
        Type type = target as Type ?? target.GetType();
        FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        return (T)field.GetValue(target is Type ? null : target);
    }

    /// <summary>Clicks a menu item or button as the user would.</summary>
    public static void Click(object target, string field)
    {
        object item = Get<object>(target, field);
        if (item is ToolStripItem)
        {
            ((ToolStripItem)item).PerformClick();
        }
        else
        {
            ((Button)item).PerformClick();
        }
        Application.DoEvents();
    }

    /// <summary>Opens a file through the open menu, answering its dialog and then the others.</summary>
    public static void Open(MainForm form, string path, params object[] more)
    {
        using (new Dialogs(new object[] { path }.Concat(more).ToArray()))
        {
            Click(form, "打开文件OToolStripMenuItem");
        }
    }

    public static string[] Column(MainForm form, int column)
    {
        return List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
    }

    public static ListView List(MainForm form)
    {
        return Get<ListView>(form, "listView1");
    }

    public static string Cell(MainForm form, int row, int column)
    {
        return List(form).Items[row].SubItems[column].Text;
    }

    /// <summary>Waits (pumping messages) until the condition holds or the time runs out.</summary>
    public static bool Wait(Func<bool> condition, int milliseconds = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return condition();
    }
}

/// <summary>The stand-in servers of stubs/servers on 127.0.0.1 while it lives, and the settings
/// that point the program at them.</summary>
public sealed class Servers : IDisposable
{
    public const int Port = 22300;
    public static readonly string Folder = Path.Combine(App.Work, "servers");
    public static readonly string[] Settings = { "isFTP分享服务器", "127.0.0.1:" + Port, "isFTP下载服务器", "127.0.0.1:" + Port,
        "isSMTP服务器", "127.0.0.1", "isSMTP端口", (Port + 1).ToString(), "isSMTP使用SSL", "false", "is自动检测更新", "true" };
    readonly string pids;

    public Servers()
    {
        if (Directory.Exists(Folder))
        {
            Directory.Delete(Folder, true);
        }
        var start = new System.Diagnostics.ProcessStartInfo("bash", "\"" + Path.Combine(App.Repo, "stubs/servers/start-all") + "\" \"" + Folder + "\" " + Port + " \"" + Path.Combine(App.Repo, "src/Data/Ddict.ict") + "\"");
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        var process = System.Diagnostics.Process.Start(start);
        pids = process.StandardOutput.ReadToEnd().Replace("\n", " ");
        process.WaitForExit();
        foreach (int port in new[] { Port, Port + 1, Port + 2 })
        {
            App.Wait(() => { try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); return true; } catch (Exception) { return false; } });
        }
    }

    public void Dispose()
    {
        System.Diagnostics.Process.Start("kill", pids).WaitForExit();
    }
}

/// <summary>
/// Answers modal dialogs while it lives: a message box whose text contains a Reply's text gets
/// that Reply's button, any other message box OK (or No); file dialogs, input boxes and the
/// program's own dialogs take the other answers in the order they appear: a string is a file
/// name or the input text, a string[] several file names, an Action&lt;Form&gt; does what it says
/// (and the dialog is closed after it if still open).
/// A dialog with no answer left is cancelled. Outside any Dialogs every dialog is cancelled, so
/// no test waits on one. Every message box text is kept in Messages.
/// </summary>
public sealed class Dialogs : IDisposable
{
    public sealed class Reply
    {
        public readonly string Text;
        public readonly DialogResult Result;
        public Reply(string text, DialogResult result) { Text = text; Result = result; }
    }

    static Dialogs current;
    static readonly HashSet<Form> handled = new HashSet<Form>();
    static readonly System.Threading.Timer timer = new System.Threading.Timer(_ => Poll(), null, 100, 100);

    public readonly List<string> Messages = new List<string>();
    readonly Queue<object> answers;
    readonly List<Reply> replies;

    public Dialogs(params object[] answers)
    {
        replies = answers.OfType<Reply>().ToList();
        this.answers = new Queue<object>(answers.Where(a => !(a is Reply)));
        lock (handled)
        {
            current = this;
        }
    }

    static void Poll()
    {
        Form[] forms;
        try
        {
            forms = Application.OpenForms.Cast<Form>().ToArray();
        }
        catch (InvalidOperationException)
        {
            return;
        }
        foreach (Form form in forms)
        {
            if (!form.Modal || !form.Visible || !form.IsHandleCreated)
            {
                continue;
            }
            Dialogs dialogs;
            object answer = null;
            lock (handled)
            {
                                if (!handled.Add(form))
                {
                    continue;
                }
                dialogs = current;
                if (dialogs != null && !form.GetType().FullName.EndsWith("MessageBoxForm") && dialogs.answers.Count > 0)
                {
                    answer = dialogs.answers.Dequeue();
                }
            }
            form.BeginInvoke((Action)(() =>
            {
                try
                {
                    Answer(dialogs, form, answer);
                }
                catch (Exception e)
                {
                    // A failed answer closes the dialog, so the test fails instead of waiting.
                    if (dialogs != null)
                    {
                        lock (dialogs.Messages)
                        {
                            dialogs.Messages.Add("answer failed: " + e);
                        }
                    }
                    form.Close();
                }
            }));
        }
    }

    static void Answer(Dialogs dialogs, Form form, object answer)
    {
        // Mono's finalizer of an undisposed dialog lays out its owner on the finalizer thread and
        // can crash the run at unload; the dialogs are let go without it.
        GC.SuppressFinalize(form);
        string type = form.GetType().FullName;
        if (type.EndsWith("MessageBoxForm"))
        {
            string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Reply reply = dialogs == null ? null : dialogs.replies.FirstOrDefault(r => text.Contains(r.Text));
            if (dialogs != null)
            {
                lock (dialogs.Messages)
                {
                    dialogs.Messages.Add(form.Text + ": " + text);
                }
            }
            Button[] buttons = form.Controls.OfType<Button>().ToArray();
            Button button = buttons.FirstOrDefault(b => reply != null && b.Text.Replace("&", "") == reply.Result.ToString())
                         ?? buttons.FirstOrDefault(b => b.Text == "OK") ?? buttons.FirstOrDefault(b => b.Text == "No") ?? buttons.Last();
            Press(button);
        }
        else if (type.EndsWith("DialogForm"))
        {
            object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            if (answer == null)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            string text = answer is string[] ? string.Join(" ", ((string[])answer).Select(a => "\"" + a + "\"")) : (string)answer;
            FieldInfo box = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
            ((ComboBox)box.GetValue(dialog)).Text = text;
            Press((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
        }
        else if (answer is Action<Form>)
        {
            ((Action<Form>)answer)(form);
            if (form.Visible)
            {
                form.Close();
            }
        }
        else if (answer is string && form.Controls.OfType<TextBox>().Any())
        {
            form.Controls.OfType<TextBox>().First().Text = (string)answer;
            Press(form.Controls.OfType<Button>().First(b => b.Text == "OK"));
        }
        else
        {
            form.Close();
        }
    }

    /// <summary>Clicks a button even before its window is shown (PerformClick would not).</summary>
    public static void Press(Control form, string name)
    {
        Press((Button)form.Controls.Find(name, true)[0]);
    }

    static void Press(Button button)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
    }

    public void Dispose()
    {
        lock (handled)
        {
            if (current == this)
            {
                current = null;
            }
        }
    }
}
