using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>Dialogs of items 401–406 and 501–506 and the slips mended in their routines.</summary>
public class Group4And5DialogTests
{
    /// <summary>
    /// Opens the dialog as its handler does, sets the inputs, then calculates once for each value of
    /// the varied box. Checks the picture, the .OUT brief and the report each time; returns the
    /// result line, the brief and the report text of every run.
    /// </summary>
    private static List<(string line, string brief, string report)> Calculate<T>(int keyid, string title, string outName,
        (string, string)[] inputs, string varied, params string[] values) where T : Form, new()
    {
        var runs = new List<(string, string, string)>();
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, title);
            Ui.Fill(form, inputs);
            foreach (var value in values)
            {
                var start = DateTime.UtcNow;
                Ui.Fill(form, (varied, value));
                Ui.Click(form);
                Assert.True(Ui.PictureDrawnSince(start));
                Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
                var brief = File.ReadAllText(Ui.Project + outName);
                Assert.Equal(brief, Ui.Get<TextBox>(form, "textBox3").Text);
                runs.Add((Ui.Get<TextBox>(form, "textBox2").Text, brief, Ui.Report(Ui.Project + StaticParameter.NMGA)));
            }
            Assert.Equal("L1b" + keyid + ".tex", StaticParameter.NMGA.Replace("P1", "L1"));
        });
        return runs;
    }

    [Fact]
    public void Item401ComputesCapacityAndTopStressFromTheMoments()
    {
        var runs = Calculate<RALLAREN401>(401, "RALLAREN-401体外PC下撑式拉杆加固梁跨中受弯承载力,抗裂,压应力计算", "体外PC受弯承载力.OUT",
            new (string, string)[0], "textBox26", "600.0", "500.0");
        Assert.Matches(@"Mu=\s*\d+kN·m,A类预应力构件σcc=\s*[\d.]+MPa", runs[0].line);
        Assert.NotEqual(runs[0].line, runs[1].line);
        Assert.Contains("体外PC加固简支梁跨中受弯承载力", runs[0].report);
        Assert.Contains("σpu", runs[0].brief);
    }

    [Fact]
    public void Item404ComputesTheCrackWidthWithTheRebarModulus()
    {
        // M_L = 300 gives class B with σst−σpc ≤ 0.75ftk; 900 goes beyond and solves the cracked section.
        var runs = Calculate<RALLAREN401>(404, "RALLAREN-404 体外预应力加固梁跨中裂缝宽度，压应力", "PC梁裂缝宽度计算.OUT",
            new[] { ("comboBox2", "235") }, "textBox26", "300.0", "900.0");
        var widths = runs.Select(r => double.Parse(Regex.Match(r.line, @"Wfk=\s*([\d.]+)mm").Groups[1].Value)).ToList();
        Assert.NotEqual(widths[0], widths[1]);
        for (var i = 0; i < 2; i++)
        {
            var run = runs[i];
            // Wfk = C1·C2·C3·σss/Es·(c+d)/(0.36+1.7ρte) with Es of R235, ρte = 4000/(2·60·400).
            var sigma = double.Parse(Regex.Match(run.brief, @"σss=Ns×\(es-z\)/Asz=\s*([\d.]+)MPa").Groups[1].Value);
            var wfk = double.Parse(Regex.Match(run.brief, @"Wfk=C1.*=\s*([\d.]+)mm").Groups[1].Value);
            Assert.Equal(1.5 * sigma / 210000 * 55 / (0.36 + 1.7 * 4000.0 / 48000), wfk, 3);
            Assert.Equal(wfk, widths[i], 2);
        }
        // The two moments are printed as the M_G and M_L that the routine uses.
        Assert.Contains("$ M_G= 300.00kN", runs[0].report);
        Assert.DoesNotContain("长期效应组合计算的内力值", runs[0].report);
    }

    [Fact]
    public void Item405ChecksPrincipalTensionWithStrand1570()
    {
        var runs = Calculate<RALLAREN401>(405, "RALLAREN-405体外预应力加固梁斜截面抗裂验算", "体外PC梁斜裂验算.OUT",
            new[] { ("comboBox3", "钢绞线1570") }, "textBox26", "300.0", "900.0");
        Assert.Contains("σtp=", runs[0].line);
        Assert.NotEqual(runs[0].line, runs[1].line);
        // σcon = 0.65 × 1570 for strand 1570, whose code is 1577.
        Assert.Contains("0.65\\times 1570= 1020.5N", runs[0].report);
        Assert.Contains("V_s=", runs[0].report);
    }

    [Fact]
    public void Item406ChecksPrincipalStresses()
    {
        var runs = Calculate<RALLAREN401>(406, "RALLAREN-406体外预应力加固梁斜截面主压、主拉应力验算", "PC梁主压主拉应力.OUT",
            new (string, string)[0], "textBox26", "300.0", "1200.0");
        Assert.Contains("σcp=", runs[0].line);
        Assert.NotEqual(runs[0].line, runs[1].line);
        Assert.Contains("V_k=", runs[0].report);
    }

    [Fact]
    public void Item402ChecksTheShearCapacityWithTheTendonShare()
    {
        var runs = Calculate<RALLAREN402>(402, "RALLAREN-402体外预应力加固梁的受剪承载力复核", "体外PC梁受剪复核.OUT",
            new (string, string)[0], "textBox14", "1400.0", "2800.0");
        // Vpe = 0.8e-3·σpu·Ape·sinθe with θe = atan(500/5000): doubling Ape adds another Vpe to Vu.
        var vu = runs.Select(r => double.Parse(Regex.Match(r.line, @"Vu=\s*([\d.]+)kN").Groups[1].Value)).ToList();
        Assert.Equal(0.0008 * 1100 * 1400 * Math.Sin(Math.Atan2(500, 5000)), vu[1] - vu[0], 0);
        Assert.Contains("满足承载力和截面要求", runs[0].line);
        Assert.Contains("Vpe=0.0008×σpu×Ape×sinθe", runs[0].brief);
        Assert.Contains("体外预应力筋加固梁斜截面受剪承载力复核", runs[0].report);
    }

    /// <summary>A dialog refuses a bad input: the message shows, the result line says so, no report is written.</summary>
    private static void Refuses<T>(int keyid, string box, string value, string outName) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid);
            Ui.Fill(form, (box, value));
            Ui.Click(form);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox2").Text);
            Assert.False(File.Exists(Ui.Project + StaticParameter.NMGA));
            Assert.False(File.Exists(Ui.Project + outName));
        });
    }

    [Fact]
    public void Item401RefusesANarrowWeb() => Refuses<RALLAREN401>(401, "textBox4", "30", "体外PC受弯承载力.OUT");

    [Fact]
    public void Item402RefusesAZeroStirrupSpacing() => Refuses<RALLAREN402>(402, "textBox11", "0", "体外PC梁受剪复核.OUT");
}
