using System.Collections.Concurrent;
using System.Reflection;
using System.Text;
using System.Threading;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>
/// Runs Windows Forms work on one UI thread, answers message boxes, and gives each test a fresh
/// working directory and project folder (PATHL) as MainForm's start does.
/// </summary>
public static class Ui
{
    private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
    private static readonly string Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rallaren-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>Texts of the message boxes answered since the test began.</summary>
    public static readonly List<string> Messages = new List<string>();

    /// <summary>Timers of the pending When calls; each test ends them.</summary>
    private static readonly List<System.Windows.Forms.Timer> Waiting = new List<System.Windows.Forms.Timer>();

    static Ui()
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var thread = new Thread(() =>
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) => AnswerMessageBoxes();
            timer.Start();
            foreach (var action in Work.GetConsumingEnumerable())
                action();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>The project folder of the current test, ending in "\" as the program keeps it.</summary>
    public static string Project => StaticParameter.PATHL;

    /// <summary>Runs the test body on the UI thread in a fresh working directory and project folder.</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        using (var done = new ManualResetEventSlim())
        {
            Work.Add(() =>
            {
                try
                {
                    var work = System.IO.Path.Combine(Root, Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(System.IO.Path.Combine(work, "project"));
                    Environment.CurrentDirectory = work;
                    StaticParameter.PATHL = System.IO.Path.Combine(work, "project") + "\\";
                    Messages.Clear();
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    foreach (var timer in Waiting)
                        timer.Dispose();
                    Waiting.Clear();
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    done.Set();
                }
            });
            done.Wait();
        }
        if (error != null)
            throw new Exception(error.Message, error);
    }

    /// <summary>Answers every open message box with Yes or OK and keeps its text.</summary>
    private static void AnswerMessageBoxes()
    {
        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!form.GetType().Name.Contains("MessageBox"))
                continue;
            var texts = All(form).Where(c => !(c is Button)).Select(c => c.Text).Where(t => t != "");
            Messages.Add(form.Text + ": " + string.Join(" ", texts));
            var button = All(form).OfType<Button>()
                .OrderBy(b => b.DialogResult == DialogResult.Yes ? 0 : b.DialogResult == DialogResult.OK ? 1 : 2).FirstOrDefault();
            if (button != null)
                button.PerformClick();
            else
                form.Close();
        }
    }

    /// <summary>
    /// Once a form that matches is open (a modal dialog that the code under test shows), runs the
    /// action on it. Each call has its own timer, so an action may open further modal dialogs.
    /// </summary>
    public static void When(Func<Form, bool> match, Action<Form> action)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (form == null)
                return;
            timer.Stop();
            action(form);
        };
        Waiting.Add(timer);
        timer.Start();
    }

    /// <summary>When a dialog of type T opens, runs the action on it.</summary>
    public static void When<T>(Action<T> action) where T : Form => When(f => f is T, f => action((T)f));

    /// <summary>
    /// Answers the next file or folder dialog with the path (for a save dialog, once the file
    /// named in ready exists) and confirms it.
    /// </summary>
    public static void AnswerFileDialog(string path, string ready = null)
    {
        When(f => f.GetType().Name == "DialogForm" && (ready == null || File.Exists(ready)), form =>
        {
            var tree = All(form).OfType<TreeView>().FirstOrDefault();
            if (tree != null)
                ((FolderBrowserDialog)tree.GetType().GetField("parentDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree)).SelectedPath = path;
            else
                All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            All(form).OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open" || b.Text == "Save").PerformClick();
        });
    }

    private static IEnumerable<Control> All(Control parent) =>
        parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    /// <summary>Opens a dialog as MainForm's handler does (title and KEYID set after the constructor), without blocking.</summary>
    public static T Open<T>(int keyid, string title = "") where T : Form, new()
    {
        var form = new T();
        StaticParameter.formtitle = title;
        StaticParameter.KEYID = keyid;
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>A control of a form by its field name.</summary>
    public static T Get<T>(Form form, string name) where T : Control =>
        (T)form.Controls.Find(name, true).FirstOrDefault()
        ?? (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

    /// <summary>Types the given values into the named boxes and leaves each, as a user would.</summary>
    public static void Fill(Form form, params (string name, string value)[] values)
    {
        foreach (var (name, value) in values)
        {
            var control = Get<Control>(form, name);
            if (control is ComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                combo.SelectedItem = combo.Items.Cast<object>().First(i => i.ToString() == value);
            else if (control is NumericUpDown number)
                number.Value = decimal.Parse(value);
            else
                control.Text = value;
        }
        Application.DoEvents();
    }

    /// <summary>Clicks a button and lets the form handle what follows.</summary>
    public static void Click(Form form, string name = "button1")
    {
        Get<Button>(form, name).PerformClick();
        Application.DoEvents();
    }

    /// <summary>The text of a LaTeX report (temp9.tex or its copy), which the routines write in GB2312.</summary>
    public static string Report(string path) => File.ReadAllText(path, Encoding.GetEncoding("GB2312"));

    /// <summary>True when bar1.jpg was written after the given time and is not blank white.</summary>
    public static bool PictureDrawnSince(DateTime time)
    {
        if (!File.Exists("bar1.jpg") || File.GetLastWriteTimeUtc("bar1.jpg") < time.AddSeconds(-1))
            return false;
        using (var image = SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32>("bar1.jpg"))
        {
            for (var y = 0; y < image.Height; y++)
                for (var x = 0; x < image.Width; x++)
                {
                    var p = image[x, y];
                    if (p.R < 200 || p.G < 200 || p.B < 200)
                        return true;
                }
        }
        return false;
    }

    /// <summary>
    /// Opens the dialog as its handler does, fills the inputs and calculates twice, the second time
    /// with the changed input; returns both result lines. Each run must write the brief and the report
    /// and redraw the picture, and the brief box shows the brief.
    /// </summary>
    public static string[] Calculate<T>(int keyid, string brief, (string, string)[] inputs, (string, string) change,
        string resultBox = "textBox2", string briefBox = "textBox3") where T : Form, new()
    {
        var results = new List<string>();
        Run(() =>
        {
            foreach (var values in new[] { inputs, inputs.Concat(new[] { change }).ToArray() })
            {
                var start = DateTime.UtcNow;
                var form = Open<T>(keyid, "CALLAREL-" + keyid);
                Fill(form, values);
                Click(form);
                var result = Get<TextBox>(form, resultBox).Text;
                Assert.DoesNotContain("有误", result);
                Assert.Equal(File.ReadAllText("text8.tex"), Get<TextBox>(form, briefBox).Text);
                Assert.Equal(File.ReadAllText("text8.tex"), File.ReadAllText(Project + brief));
                Assert.True(File.Exists(Project + StaticParameter.NMGA));
                Assert.True(PictureDrawnSince(start));
                results.Add(result);
                form.Close();
            }
        });
        Assert.NotEqual(results[0], results[1]);
        return results.ToArray();
    }

    /// <summary>A harmless mistake: the error text shows and neither brief nor report is written.</summary>
    public static void Rejects<T>(int keyid, string brief, params (string, string)[] inputs) where T : Form, new()
    {
        Run(() =>
        {
            var form = Open<T>(keyid, "CALLAREL-" + keyid);
            Fill(form, inputs);
            Click(form);
            Assert.Contains("错误！", string.Join(" ", Messages));
            Assert.Equal(StaticParameter.IDF_STRING1, Get<TextBox>(form, "textBox2").Text);
            Assert.False(File.Exists(Project + brief));
            Assert.Empty(Directory.GetFiles(Project, "*.tex"));
        });
    }
}
