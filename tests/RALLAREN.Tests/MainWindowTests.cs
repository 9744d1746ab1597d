/*
 * Starts MainForm as Program.Main does, with folderpath.txt and template.docx in the working
 * directory, and checks the menu path. Handlers are reached by reflection: Item reads a private
 * menu field by name, and Handler calls the matching ...Click method with that item as sender.
 * Ui.When registers a callback that runs once the named dialog opens; the test then triggers the
 * menu item, and the callback fills, clicks and closes the dialog. Later asserts read files and
 * StaticParameter values that the dialog left behind.
 */
using System.Reflection;
using RalreLor;

namespace RALLAREN.Tests;

public class MainWindowTests
{
    /// <summary>Starts the main window as Program.Main does, with folderpath.txt naming the project folder.</summary>
    private static MainForm Start()
    {
        // The folder is written without its trailing backslash; the status line and
        // StaticParameter.PATHL still show it with one, as the folder-change test also checks.
        File.WriteAllText("folderpath.txt", Ui.Project.TrimEnd('\\') + Environment.NewLine);
        // File.Copy without overwrite throws if template.docx already exists, so Start can run
        // only once in a working directory.
        File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template.docx"), "template.docx");
        var main = new MainForm();
        main.Show();
        Application.DoEvents();
        return main;
    }

    /// <summary>
    /// If no such field exists, GetField returns null and GetValue throws; a field of another type
    /// fails the cast.
    /// </summary>
    private static ToolStripMenuItem Item(MainForm main, string name) =>
        (ToolStripMenuItem)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);

    /// <summary>
    /// The sender item name is the handler name without "Click": ID_4031Click is called with the
    /// field ID_4031.
    /// </summary>
    private static void Handler(MainForm main, string name) =>
        typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .Invoke(main, new object[] { Item(main, name.Replace("Click", "")), EventArgs.Empty });

    [Fact]
    public void StartShowsTheProjectFolderInTheStatusLine()
    {
        Ui.Run(() =>
        {
            var main = Start();
            // The single StatusStrip's first item is the project path line.
            var status = main.Controls.OfType<StatusStrip>().Single().Items[0].Text;
            Assert.Equal("工程路径   " + Ui.Project, status);
        });
    }

    /// <summary>With no folderpath.txt, cancelling the folder dialog asks again instead of taking the drive root.</summary>
    [Fact]
    public void StartAsksAgainWhenTheFirstFolderDialogIsCancelled()
    {
        Ui.Run(() =>
        {
            var project = Ui.Project;
            // No folderpath.txt is written, so MainForm shows its folder dialog; Cancel is
            // searched among the form's controls and their direct children, and the dialog that
            // follows is answered with the project path.
            Ui.When(f => f.GetType().Name == "DialogForm", form =>
            {
                form.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>()))
                    .OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
                Ui.AnswerFileDialog(project.TrimEnd('\\'));
            });
            var main = new MainForm();
            main.Show();
            Application.DoEvents();
            // After the cancel and the second answer, PATHL must be the chosen folder, not a drive
            // root.
            Assert.Equal(project, StaticParameter.PATHL);
        });
    }

    /// <summary>Each 输入及计算 item's handler opens the dialog class of the job map with its title and KEYID.</summary>
    [Fact]
    public void EveryCalculationHandlerOpensItsDialog()
    {
        // Each dialog class maps to all the KEYIDs whose handlers open it, so shared classes such
        // as CALLAREL901 appear once with six entries.
        var dialogs = new Dictionary<string, int[]>
        {
            ["RALLAREN101"] = new[] { 101, 102 }, ["RALLAREN103"] = new[] { 103 }, ["RALLAREN104"] = new[] { 104, 105 },
            ["RALLAREN106"] = new[] { 106, 107 }, ["RALLAREN108"] = new[] { 108 }, ["RALLAREN109"] = new[] { 109 },
            ["RALLAREN201"] = new[] { 201, 202 }, ["RALLAREN203"] = new[] { 203 }, ["RALLAREN204"] = new[] { 204 },
            ["RALLAREN205"] = new[] { 205, 206 }, ["RALLAREN207"] = new[] { 207 }, ["RALLAREN208"] = new[] { 208 },
            ["RALLAREN301"] = new[] { 301, 302, 303, 304 }, ["RALLAREN305"] = new[] { 305 }, ["RALLAREN306"] = new[] { 306 },
            ["RALLAREN307"] = new[] { 307, 310 }, ["RALLAREN308"] = new[] { 308, 309 }, ["RALLAREN311"] = new[] { 311 },
            ["RALLAREN401"] = new[] { 401, 404, 405, 406 }, ["RALLAREN402"] = new[] { 402 }, ["RALLAREN403"] = new[] { 403 },
            ["CALLAREL407"] = new[] { 407, 408 }, ["CALLAREL411"] = new[] { 411, 412 }, ["CALLAREL405"] = new[] { 413 },
            ["CALLAREL414"] = new[] { 414 }, ["CALLAREL415"] = new[] { 415 }, ["CALLAREL416"] = new[] { 416, 520 },
            ["RALLAREN501"] = new[] { 501, 504 }, ["RALLAREN502"] = new[] { 502, 503, 505, 506 }, ["CALLAREL507"] = new[] { 507 },
            ["CALLAREL508"] = new[] { 508, 509 }, ["CALLAREL510"] = new[] { 510, 511, 512, 513 }, ["CALLAREL514"] = new[] { 514 },
            ["CALLAREL515"] = new[] { 515 }, ["CALLAREL516"] = new[] { 516, 517 }, ["CALLAREL519"] = new[] { 518, 519 },
            ["CALLAREL521"] = new[] { 521 }, ["RALLAREN601"] = new[] { 601, 602, 603 }, ["RALLAREN604"] = new[] { 604 },
            ["RALLAREN605"] = new[] { 605, 606 }, ["RALLAREN607"] = new[] { 607 }, ["CALLAREL701"] = new[] { 701 },
            ["CALLAREL602"] = new[] { 801 }, ["CALLAREL802"] = new[] { 802 }, ["CALLAREL803"] = new[] { 803, 804 },
            ["CALLAREL805"] = new[] { 805, 806 }, ["CALLAREL807"] = new[] { 807 }, ["CALLAREL808"] = new[] { 808 },
            ["CALLAREL809"] = new[] { 809 }, ["CALLAREL901"] = new[] { 901, 902, 903, 904, 905, 1206 },
            ["CALLAREL1001"] = new[] { 1001, 1002, 1003 }, ["CALLAREL1004"] = new[] { 1004 }, ["CALLAREL1005"] = new[] { 1005, 1006 },
            ["CALLAREL1007"] = new[] { 1007 }, ["CALLAREL1101"] = new[] { 1101, 1102 }, ["CALLAREL1103"] = new[] { 1103, 1104 },
            ["CALLAREL1105"] = new[] { 1105 }, ["CALLAREL1201"] = new[] { 1201 }, ["CALLAREL1202"] = new[] { 1202 },
            ["CALLAREL1203"] = new[] { 1203, 1204 }, ["CALLAREL1205"] = new[] { 1205 },
        };
        Ui.Run(() =>
        {
            var main = Start();
            var wrong = new List<string>();
            foreach (var dialog in dialogs)
                foreach (var keyid in dialog.Value)
                {
                    // Menu names for KEYIDs below 1000 use the number itself (403 gives ID_403);
                    // above that, the hundreds select a letter: 1206 gives 12 − 10 = 2, so "c",
                    // plus 1206 % 10 = 6, giving ID_c6.
                    var item = keyid < 1000 ? "ID_" + keyid : "ID_" + "abc"[keyid / 100 - 10] + keyid % 10;
                    var opened = "";
                    // Any new form in the RalreLor namespace other than the main window is taken
                    // to be the opened dialog; its class, KEYID and title are recorded before it
                    // closes.
                    Ui.When(f => f != main && f.GetType().Namespace == "RalreLor", form =>
                    {
                        opened = form.GetType().Name + " " + StaticParameter.KEYID + " " + form.Text;
                        form.Close();
                    });
                    Handler(main, item + "1Click");
                    var expected = dialog.Key + " " + keyid + " " + StaticParameter.formtitle;
                    // The title must also contain the KEYID digits, so a handler that sets the
                    // wrong title text is caught even when class and KEYID match.
                    if (opened != expected || !StaticParameter.formtitle.Contains(keyid.ToString()))
                        wrong.Add(item + ": " + opened + " <> " + expected);
                }
            // Every mismatch is collected first, so one failure lists every wrong item.
            Assert.True(wrong.Count == 0, string.Join("\n", wrong));
        });
    }

    /// <summary>
    /// Through the menu: the old brief is gone when the dialog opens; the calculation writes a new
    /// one that 查看简报 shows and 查找 finds; 转换为Word writes a .docx; 读取 fills the dialog from the report.
    /// </summary>
    [Fact]
    public void MenuCalculationBriefFindWordExportAndReload()
    {
        Ui.Run(() =>
        {
            var main = Start();
            var brief = Ui.Project + "转向块承载力复核.OUT";
            // A stale brief is planted so the test can see that opening the 403 dialog deletes it.
            File.WriteAllText(brief, "old brief");
            var briefGoneOnOpen = false;
            Ui.When<RALLAREN403>(form =>
            {
                briefGoneOnOpen = !File.Exists(brief);
                Ui.Fill(form, ("textBox1", "ZX1"), ("textBox4", "640"));
                Ui.Click(form);
                Ui.AnswerFileDialog(Ui.Project + "ZX1.docx", "docxtemp.docx");
                Ui.Click(form, "ConvertToWord");
                form.Close();
            });
            Item(main, "ID_4031").PerformClick();
            Assert.True(briefGoneOnOpen);
            Assert.NotEqual("old brief", File.ReadAllText(brief));
            Assert.True(File.Exists(Ui.Project + "ZX1.docx"));
            // A .docx is a ZIP package, and ZIP files begin with "PK".
            Assert.Equal("PK", File.ReadAllText(Ui.Project + "ZX1.docx").Substring(0, 2));

            var shown = "";
            var selected = 0;
            Ui.When<Form2>(form =>
            {
                shown = form.richTextBox1.Text;
                Ui.When<FindForm>(find =>
                {
                    Ui.Fill(find, ("textBox1", "转向块"));
                    Ui.Click(find);
                    selected = form.richTextBox1.SelectionLength;
                    find.Close();
                    form.Close();
                });
                // The click opens FindForm from the brief window; the nested callback searches,
                // records the selection, then closes both windows.
                Ui.Click(form);
            });
            Item(main, "ID_4032").PerformClick();
            Assert.Equal(File.ReadAllText(brief), shown);
            // The selection must cover exactly the searched word.
            Assert.Equal("转向块".Length, selected);

            var reloaded = "";
            // A .tex without the end marker is loaded first and must raise the file-error message;
            // the report of the earlier run (ZX1b403.tex) then restores 640 in textBox4.
            File.WriteAllText(Ui.Project + "other.tex", "no end marker");
            Ui.When<RALLAREN403>(form =>
            {
                Ui.AnswerFileDialog(Ui.Project + "other.tex");
                Ui.Click(form, "button3");
                Ui.AnswerFileDialog(Ui.Project + "ZX1b403.tex");
                Ui.Click(form, "button3");
                reloaded = Ui.Get<TextBox>(form, "textBox4").Text;
                form.Close();
            });
            Item(main, "ID_4031").PerformClick();
            Assert.Equal("640", reloaded);
            Assert.Contains(Ui.Messages, m => m.StartsWith("文件错误"));
        });
    }

    /// <summary>查找 of a new word starts again at its first match.</summary>
    [Fact]
    public void FindOfANewWordStartsAtItsFirstMatch()
    {
        Ui.Run(() =>
        {
            var main = Start();
            // "cd" occurs once, at index 13, after three "ab" matches.
            File.WriteAllText(Ui.Project + "转向块承载力复核.OUT", "ab x ab x ab cd");
            var start = -1;
            Ui.When<Form2>(form =>
            {
                Ui.When<FindForm>(find =>
                {
                    Ui.Fill(find, ("textBox1", "ab"));
                    Ui.Click(find);
                    Ui.Click(find);
                    Ui.Fill(find, ("textBox1", "cd"));
                    Ui.Click(find);
                    start = form.richTextBox1.SelectionStart;
                    find.Close();
                    form.Close();
                });
                Ui.Click(form);
            });
            Item(main, "ID_4032").PerformClick();
            // After two searches for "ab", searching for "cd" must select its first match at 13.
            Assert.Equal(13, start);
        });
    }

    /// <summary>A menu item's dialog is disposed once its handler returns, so no finalizer disposes it later.</summary>
    [Fact]
    public void MenuDialogIsDisposedOnceClosed()
    {
        Ui.Run(() =>
        {
            var main = Start();
            Form dialog = null;
            Ui.When<RALLAREN101>(form => { dialog = form; form.Close(); });
            Item(main, "ID_1011").PerformClick();
            // The handler must dispose the dialog before it returns.
            Assert.True(dialog.IsDisposed);
        });
    }

    [Fact]
    public void ChangeFolderAndConvertAReportToWord()
    {
        Ui.Run(() =>
        {
            var main = Start();
            var other = Directory.CreateDirectory(System.IO.Path.Combine(Environment.CurrentDirectory, "other")).FullName;
            Ui.AnswerFileDialog(other);
            Item(main, "changefolder").PerformClick();
            Assert.Equal(other, File.ReadAllText("folderpath.txt").Trim());
            Assert.Equal(other + "\\", StaticParameter.PATHL);

            var tex = System.IO.Path.Combine(other, "report.tex");
            File.WriteAllText(tex, "\\documentclass{article}\\begin{document}加固计算书\\end{document}", System.Text.Encoding.GetEncoding("GB2312"));
            Ui.AnswerFileDialog(tex);
            // A stale docxtemp.docx is left in the working directory; the conversion must still
            // produce a real ZIP file.
            File.WriteAllText("docxtemp.docx", "left by an earlier run");
            Ui.AnswerFileDialog(System.IO.Path.Combine(other, "report.docx"), "docxtemp.docx");
            Item(main, "convertfile").PerformClick();
            Assert.Equal("PK", File.ReadAllText(System.IO.Path.Combine(other, "report.docx")).Substring(0, 2));
        });
    }
}
