using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>Dialogs of menu group 2 (201–208) and the 204 routine Sdbc0204.SDBC0204.</summary>
public class Group2DialogTests
{
    /// <summary>
    /// Opens the dialog as its handler does, fills it, clicks 计算 and checks that the brief, the
    /// .OUT copy, the report PATHL+NMGA and bar1.jpg were written. Returns the result line.
    /// </summary>
    private static string Calculate<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var form = Ui.Open<T>(keyid, title);
        Assert.Equal(title, form.Text);
        Ui.Fill(form, inputs);
        var start = DateTime.UtcNow;
        Ui.Click(form);
        var result = Ui.Get<TextBox>(form, "textBox2").Text;
        Assert.Equal(StaticParameter.TXT, result);
        Assert.Equal(File.ReadAllText("text8.tex"), Ui.Get<TextBox>(form, "textBox3").Text);
        Assert.True(File.Exists(Ui.Project + outName + ".OUT"), outName);
        Assert.Equal(Rallaren0.FMNMGA(keyid, 1, Ui.Get<TextBox>(form, "textBox1").Text), StaticParameter.NMGA);
        Assert.Contains(@"\end{document}", Ui.Report(Ui.Project + StaticParameter.NMGA));
        Assert.True(Ui.PictureDrawnSince(start));
        Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
        File.AppendAllText("/tmp/g2.log", keyid + ": " + result + "\n");
        return result;
    }

    /// <summary>A bad input shows the error, puts IDF_STRING1 in the result line and writes no report.</summary>
    private static void Rejects<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var form = Ui.Open<T>(keyid, title);
        Ui.Fill(form, inputs);
        Ui.Click(form);
        // Under Mono the message box keeps its text out of its controls; its caption is "错误！".
        Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
        Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox2").Text);
        Assert.False(File.Exists(Ui.Project + outName + ".OUT"));
        Assert.Empty(Directory.GetFiles(Ui.Project, "*.tex"));
    }

    private static double Number(string text, string pattern) => double.Parse(Regex.Match(text, pattern).Groups[1].Value);

    [Fact]
    public void Design201SizesThePlateFromTheMoment()
    {
        // The second member carries Mk1 = 200 kN·m before bonding: the plate lags behind and works
        // below f_sp, so it needs more area (and not 0).
        var areas = new List<double>();
        foreach (var mk1 in new[] { "100", "200" })
            Ui.Run(() =>
            {
                var result = Calculate<RALLAREN201>(201, "RALLAREN-201粘钢板受弯梁设计", "粘钢板受弯梁设计", ("textBox13", mk1), ("textBox14", "600"));
                areas.Add(Number(result, @"Asp=\s*([0-9.]+)mm"));
            });
        Assert.True(areas[0] > 0 && areas[1] > areas[0], string.Join(",", areas));
    }

    [Fact]
    public void Check202GivesMoreCapacityForMorePlate()
    {
        var moments = new List<double>();
        foreach (var asp in new[] { "800", "1200" })
            Ui.Run(() =>
            {
                var form = Ui.Open<RALLAREN201>(202, "RALLAREN-202粘钢板受弯梁复核");
                Assert.False(Ui.Get<TextBox>(form, "textBox14").Visible);
                form.Dispose();
                var result = Calculate<RALLAREN201>(202, "RALLAREN-202粘钢板受弯梁复核", "粘钢板受弯梁复核", ("textBox15", asp));
                moments.Add(Number(result, @"Mu=\s*([0-9.]+)kN"));
            });
        Assert.True(moments[1] > moments[0], string.Join(",", moments));
    }

    [Fact]
    public void Dialog201RejectsANarrowBeam() =>
        Ui.Run(() => Rejects<RALLAREN201>(201, "RALLAREN-201粘钢板受弯梁设计", "粘钢板受弯梁设计", ("textBox4", "40")));
}
