using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>The fibre dialogs of menu group 3 (301–310): each KEYID computes from its inputs, and each dialog refuses a bad input.</summary>
public class Group3DialogTests
{
    /// <summary>
    /// Opens the dialog as the handler does, runs it with two values of one input and checks that the
    /// result line and the brief moved with it, that the .OUT copy and the report were written and
    /// that the section picture was drawn. Returns the two result lines.
    /// </summary>
    private static string[] Computes<T>(int keyid, string title, string outName, string box, string first, string second, params (string, string)[] inputs) where T : Form, new()
    {
        var lines = new List<string>();
        var briefs = new List<string>();
        Ui.Run(() =>
        {
            var start = DateTime.UtcNow;
            var form = Ui.Open<T>(keyid, title);
            Assert.Equal(title, form.Text);
            Ui.Fill(form, inputs);
            foreach (var value in new[] { first, second })
            {
                Ui.Fill(form, (box, value));
                Ui.Click(form);
                lines.Add(Ui.Get<TextBox>(form, "textBox2").Text);
                briefs.Add(Ui.Get<TextBox>(form, "textBox3").Text);
                Assert.Equal(File.ReadAllText(Ui.Project + outName + ".OUT"), briefs.Last());
                Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
            }
            Assert.Equal("L1b" + keyid + ".tex", StaticParameter.NMGA);
            Assert.Contains(@"\end{document}", Ui.Report(Ui.Project + StaticParameter.NMGA));
            Assert.True(Ui.PictureDrawnSince(start));
        });
        Assert.NotEqual(lines[0], lines[1]);
        Assert.NotEqual(briefs[0], briefs[1]);
        return lines.ToArray();
    }

    /// <summary>
    /// Runs the dialog with one bad input: an error box shows (Mono's box keeps its text out of reach,
    /// so only its "错误！" title is checked), the result line says so and nothing is saved.
    /// </summary>
    private static void Refuses<T>(int keyid, string title, params (string, string)[] inputs) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, title);
            Ui.Fill(form, inputs);
            Ui.Click(form);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox2").Text);
            Assert.Empty(Directory.GetFiles(Ui.Project.TrimEnd('\\')));
        });
    }

    private static double Number(string line, string name) =>
        double.Parse(Regex.Match(line, Regex.Escape(name) + @"=\s*([-0-9.]+)").Groups[1].Value);

    [Theory]
    [InlineData(301, "RALLAREN-301粘贴纤维复合布加固受弯构件正截面设计", "粘纤维布梁的设计", "Af=")]
    [InlineData(303, "RALLAREN-303 粘贴纤维复合板加固受弯构件正截面设计", "粘纤维板梁的设计", "Af=")]
    public void FlexuralDesignSizesTheFibreForTheMoment(int keyid, string title, string outName, string result)
    {
        var lines = Computes<RALLAREN301>(keyid, title, outName, "textBox14", "300", "340");
        Assert.Contains(result, lines[0]);
        Assert.True(Number(lines[1], "Af") > Number(lines[0], "Af"), string.Join(" / ", lines));
    }

    /// <summary>Past the flange (b'f = 600, h'f = 60) x is solved again over the web width b: 122.1 mm, not 57.6.</summary>
    [Fact]
    public void FlexuralDesignSolvesAFlangedBeamOverTheWeb() =>
        Assert.Equal(122.1, Number(Computes<RALLAREN301>(301, "RALLAREN-301粘贴纤维复合布加固受弯构件正截面设计", "粘纤维布梁的设计",
            "textBox14", "450", "460", ("textBox6", "600"), ("textBox7", "60"))[0], "x"));

    /// <summary>With x1 within the flange (b'f = 600, h'f = 150) the cracked section is the b'f-wide rectangle: ε1 gives Af 1602.6 mm², not 1601.6.</summary>
    [Fact]
    public void FlexuralDesignTakesACrackedFlangeAsARectangle() =>
        Assert.Equal(1602.6, Number(Computes<RALLAREN301>(301, "RALLAREN-301粘贴纤维复合布加固受弯构件正截面设计", "粘纤维布梁的设计",
            "textBox14", "800", "810", ("textBox6", "600"), ("textBox7", "150"))[0], "Af"));

    [Theory]
    [InlineData(302, "RALLAREN-302 粘贴纤维复合布加固受弯构件正截面复核", "粘纤维布梁的复核", "textBox15", "100", "200")]
    [InlineData(304, "RALLAREN-304 粘贴纤维复合板材加固受弯构件正截面复核", "粘纤维板梁的复核", "textBox15", "100", "200")]
    [InlineData(302, "RALLAREN-302 粘贴纤维复合布加固受弯构件正截面复核", "粘纤维布梁的复核", "numericUpDown1", "2", "3")]
    [InlineData(304, "RALLAREN-304 粘贴纤维复合板材加固受弯构件正截面复核", "粘纤维板梁的复核", "numericUpDown1", "2", "4")]
    public void FlexuralCheckGivesTheCapacityOfTheFibre(int keyid, string title, string outName, string box, string first, string second)
    {
        var lines = Computes<RALLAREN301>(keyid, title, outName, box, first, second);
        Assert.True(Number(lines[1], "Mu") > Number(lines[0], "Mu"), string.Join(" / ", lines));
    }

    [Fact]
    public void FlexuralDialogRefusesANarrowBeam() =>
        Refuses<RALLAREN301>(301, "RALLAREN-301粘贴纤维复合布加固受弯构件正截面设计", ("textBox4", "30"));

    private const string Title305 = "RALLAREN-305 受弯构件斜截面粘贴纤维带加固复核";

    /// <summary>
    /// The strips take the shear the beam lacks; with bent bars (A_sb) the strengthened Vu counts
    /// the same V_cs, bent bars included, that the strip demand V_f = γ0·Vd − V_cs takes off.
    /// </summary>
    [Fact]
    public void ShearCheckCountsStripsAndBentBars()
    {
        var lines = Computes<RALLAREN305>(305, Title305, "粘纤维梁受剪复核", "textBox19", "450", "420");
        Assert.Contains("加固梁的受剪承载力Vu=", lines[0]);
        Ui.Run(() =>
        {
            var form = Ui.Open<RALLAREN305>(305, Title305);
            Ui.Fill(form, ("textBox15", "400"));
            Ui.Click(form);
            Ui.Click(form);
            var report = Ui.Report("temp9.tex");
            var vf = Regex.Match(report, @"V_f=\\gamma_0V_d-V_\{cs\}=\s*[0-9.]+\\times\s*[0-9.]+-\s*([0-9.]+)=");
            var vu = Regex.Match(report, @"V_u=V_\{cs\}\+2f_\{fe\}n_ft_fb_fh_\{fe\}/s_f\$\\\\\[9pt\]\s*\$=\s*([0-9]+)\+");
            Assert.True(vf.Success && vu.Success, report);
            // V_cs is printed in kN with two decimals there and in N here.
            Assert.InRange(double.Parse(vu.Groups[1].Value) - 1000 * double.Parse(vf.Groups[1].Value), -10, 10);
            // The routine appends to text8.tex; the dialog starts each run with a fresh brief.
            Assert.Single(File.ReadAllLines("text8.tex"), l => l.StartsWith(" b="));
        });
    }

    [Fact]
    public void ShearDialogRefusesAStirrupSpacingOfZero() =>
        Refuses<RALLAREN305>(305, Title305, ("textBox9", "0"));

    private const string Title306 = "RALLAREN-306粘贴纤维布法轴心受压构件正截面加固复核";

    [Theory]
    [InlineData("400")]
    [InlineData("0")]
    public void ConfinedColumnGainsWithTheLayers(string width)
    {
        var lines = Computes<RALLAREN306>(306, Title306, "粘纤维轴压柱复核", "numericUpDown1", "2", "4", ("textBox4", width));
        Assert.True(Number(lines[1], "Nu") > Number(lines[0], "Nu"), string.Join(" / ", lines));
    }

    [Fact]
    public void ConfinedColumnDialogRefusesAShallowSection() =>
        Refuses<RALLAREN306>(306, Title306, ("textBox5", "30"));

    private const string Title307 = "RALLAREN-307大偏压柱粘贴纤维加固复核";
    private const string Title310 = "RALLAREN-310大偏心受拉构件粘贴纤维加固复核";

    [Fact]
    public void EccentricCompressionCheckGivesTheStrengthenedCapacity()
    {
        var lines = Computes<RALLAREN307>(307, Title307, "大偏压粘纤维复核", "numericUpDown1", "1", "3");
        Assert.StartsWith("大偏心受压, 承载力Nu=", lines[0]);
        Assert.True(Number(lines[1], "Nu") > Number(lines[0], "Nu"), string.Join(" / ", lines));
        // Nu = 850.13 kN carries Nd = 800 kN, but not γ0·Nd = 880 kN.
        Assert.Equal(new[] { "满足要求", "不满足要求" }, PassesOnlyWithoutTheImportanceFactor(307, Title307, ("textBox15", "800"), ("textBox16", "400")));
    }

    /// <summary>Runs the strengthened check with γ0 = 1.0 and 1.1 and returns the verdict that ends each result line.</summary>
    private static string[] PassesOnlyWithoutTheImportanceFactor(int keyid, string title, params (string, string)[] inputs)
    {
        var verdicts = new List<string>();
        Ui.Run(() =>
        {
            var form = Ui.Open<RALLAREN307>(keyid, title);
            Ui.Fill(form, inputs);
            foreach (var gam0 in new[] { "1.0", "1.1" })
            {
                Ui.Fill(form, ("comboBox5", gam0));
                Ui.Click(form);
                verdicts.Add(Regex.Match(Ui.Get<TextBox>(form, "textBox2").Text, "kN(不?满足要求)$").Groups[1].Value);
            }
        });
        return verdicts.ToArray();
    }

    /// <summary>The cracked centroid takes the bars as the area A01 and I_cr do: y' = [0.5b·x1² + (αEs − 1)A's·a's + αEs·As·h0]/A01.</summary>
    [Fact]
    public void EccentricCompressionCheckPutsTheCrackedCentroidWhereItsAreaIs() =>
        Ui.Run(() =>
        {
            var form = Ui.Open<RALLAREN307>(307, Title307);
            Ui.Fill(form, ("textBox7", "50"));
            Ui.Click(form);
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            var area = Regex.Match(report, @"\$=\s*400\\times\s*([0-9.]+)\+\s*([0-9.]+)\\times\s*1500\.0\+.*=\s*([0-9]+)mm\^2");
            Assert.True(area.Success, report);
            double x1 = double.Parse(area.Groups[1].Value), alpha = double.Parse(area.Groups[2].Value), a01 = double.Parse(area.Groups[3].Value);
            var y = double.Parse(Regex.Match(report, @"y'=\\frac\{0\.5bx\^2_1.*\n.*=\s*([0-9.]+)mm").Groups[1].Value);
            Assert.InRange(y - (0.5 * 400 * x1 * x1 + (alpha - 1) * 800 * 50 + alpha * 1500 * 560) / a01, -0.2, 0.2);
        });

    /// <summary>
    /// 310 has no l0, and a failing large-eccentric check says so. With x &lt; 2a's the capacity is
    /// taken about the compression steel, Nu = fsd·As·(h0 − a's)/e's, and once strengthened with the
    /// fibre force added at h − a's; the input section lists the tension loads.
    /// </summary>
    [Fact]
    public void EccentricTensionCheckGivesTheStrengthenedCapacity()
    {
        var lines = Computes<RALLAREN307>(310, Title310, "大偏拉粘纤维复核", "textBox12", "100", "300");
        Assert.All(lines, l => Assert.StartsWith("大偏心受拉, 承载力Nu=", l));
        Assert.True(Number(lines[1], "Nu") > Number(lines[0], "Nu"), string.Join(" / ", lines));
        Ui.Run(() =>
        {
            var form = Ui.Open<RALLAREN307>(310, Title310);
            Assert.False(Ui.Get<TextBox>(form, "textBox10").Visible);
            Ui.Fill(form, ("textBox8", "1500"), ("textBox9", "800"), ("textBox15", "400"), ("textBox16", "200"));
            Ui.Click(form);
            var report = Ui.Report("temp9.tex");
            Assert.Contains("第一阶段轴心拉力设计值", report);
            // e0 = 500, e's = 500 + 600/2 − 40 = 760 mm; 330 × 1500 × (560 − 40)/760 = 338684 N.
            Assert.Matches(@"\{e'_s\}=\\frac.*=\s*338684N", report);
            // σf·Af = 1680 × 66.8: (257400000 + 112224 × 560)/760 = 421376 N.
            Assert.Equal(421.38, Number(Ui.Get<TextBox>(form, "textBox2").Text, "Nu"));
        });
        Assert.Equal(new[] { "满足要求", "不满足要求" }, PassesOnlyWithoutTheImportanceFactor(310, Title310,
            ("textBox8", "1500"), ("textBox9", "800"), ("textBox15", "400"), ("textBox16", "200")));
    }

    [Fact]
    public void EccentricDialogRefusesANoAxialForce() =>
        Refuses<RALLAREN307>(310, Title310, ("textBox15", "0"));

    private const string Title308 = "RALLAREN-308轴心受拉构件粘贴纤维布加固设计";
    private const string Title309 = "RALLAREN-309轴心受拉构件粘贴纤维布加固复核";

    [Fact]
    public void TensionDesignSizesTheFibreForTheForce()
    {
        var lines = Computes<RALLAREN308>(308, Title308, "轴心拉粘纤维设计", "textBox8", "600", "700");
        Assert.True(Number(lines[1], "Af") > Number(lines[0], "Af"), string.Join(" / ", lines));
    }

    [Fact]
    public void TensionCheckGivesTheCapacityOfTheFibre()
    {
        var lines = Computes<RALLAREN308>(309, Title309, "轴心拉粘纤维复核", "textBox9", "200", "600");
        Assert.True(Number(lines[1], "Nu") > Number(lines[0], "Nu"), string.Join(" / ", lines));
    }

    [Fact]
    public void TensionDialogRefusesANarrowSection() =>
        Refuses<RALLAREN308>(309, Title309, ("textBox4", "20"));
}
