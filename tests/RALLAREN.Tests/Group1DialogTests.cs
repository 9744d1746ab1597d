using RalreLor;

namespace RALLAREN.Tests;

/// <summary>The group-1 dialogs (101–108) opened as MainForm's handlers open them.</summary>
public class Group1DialogTests
{
    /// <summary>
    /// Opens the dialog, fills the inputs, clicks 计算 and checks that the result line, the brief,
    /// the .OUT copy, the report PATHL + NMGA and the preview were written. Returns the result line and
    /// the brief.
    /// </summary>
    private static (string line, string brief) Calculate<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var (line, brief) = ("", "");
        Ui.Run(() =>
        {
            var start = DateTime.UtcNow;
            var form = Ui.Open<T>(keyid, title);
            Assert.Equal(title, form.Text);
            Ui.Fill(form, inputs.Prepend(("textBox1", "T1")).ToArray());
            Ui.Click(form);
            line = Ui.Get<TextBox>(form, "textBox2").Text;
            brief = Ui.Get<TextBox>(form, "textBox3").Text;
            Assert.True(brief.Length > 100, brief);
            Assert.Equal(File.ReadAllText("text8.tex"), File.ReadAllText(Ui.Project + outName + ".OUT"));
            Assert.Equal("T1b" + keyid + ".tex", StaticParameter.NMGA);
            Assert.Contains(@"\end{document}", Ui.Report(Ui.Project + StaticParameter.NMGA));
            Assert.True(Ui.PictureDrawnSince(start));
            Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
            Assert.Empty(Ui.Messages);
        });
        return (line, brief);
    }

    /// <summary>A bad input shows an error box ("错误！"; Mono draws the message text itself) and leaves no brief and no report.</summary>
    private static void Refused<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, title);
            Ui.Fill(form, inputs.Prepend(("textBox1", "T1")).ToArray());
            Ui.Click(form);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Equal("输入数据有误，或超出软件能力！", Ui.Get<TextBox>(form, "textBox2").Text);
            Assert.False(File.Exists(Ui.Project + outName + ".OUT"));
            Assert.False(File.Exists(Ui.Project + StaticParameter.NMGA));
        });
    }

    /// <summary>
    /// Calculates twice, with one input at a low and a high value, checks how the result line starts
    /// and that the brief changed, and returns how much the first kN value of the result line moved
    /// from the low to the high input.
    /// </summary>
    private static double Rise<T>(int keyid, string title, string outName, string start, (string box, string low, string high) vary,
        params (string, string)[] inputs) where T : Form, new()
    {
        var low = Calculate<T>(keyid, title, outName, inputs.Append((vary.box, vary.low)).ToArray());
        var high = Calculate<T>(keyid, title, outName, inputs.Append((vary.box, vary.high)).ToArray());
        Assert.StartsWith(start, low.line.Trim());
        Assert.NotEqual(low.brief, high.brief);
        Assert.NotEqual(Kn(low.line), Kn(high.line));
        return Kn(high.line) - Kn(low.line);
    }

    /// <summary>The first value in kN of a result line, e.g. Md of "x= 120.0mm, 加固后梁γ0×Md= 512.30kN·m".</summary>
    private static double Kn(string line) =>
        double.Parse(System.Text.RegularExpressions.Regex.Match(line, @"=\s*([-0-9.]+)kN").Groups[1].Value);

    private const string T101 = "RALLAREN-101矩形、T形梁受拉区增大截面加固复核";
    private const string T102 = "RALLAREN-102矩形、T形梁受压区增大截面加固复核";
    private const string T103 = "RALLAREN-103 矩形、T形梁受压和受拉区增大截面加固复核";
    private const string T104 = "RALLAREN-104仅增高梁斜截面焊U形箍加固复核";
    private const string T105 = "RALLAREN-105三面、四面围套混凝土加固梁斜截面受剪承载力复核";
    private const string T106 = "RALLAREN-106增大截面法轴压柱加固复核";
    private const string T107 = "RALLAREN-107增大截面法轴压圆形柱加固复核";
    private const string T108 = "RALLAREN-108偏心受压矩形柱对称增大截面加固正截面的承载力复核";

    [Fact]
    public void TensionSideEnlargementMomentGrowsWithTheAddedBars() =>
        Assert.True(Rise<RALLAREN101>(101, T101, "受拉区增大梁复核", "x=", ("textBox15", "800", "1600")) > 0);

    /// <summary>A flanged beam whose x passes ξb·h00 is taken at x = ξb·h00, as a rectangular one is.</summary>
    [Fact]
    public void TensionSideEnlargementCapsTheDepthOfAFlangedBeam()
    {
        var (line, brief) = Calculate<RALLAREN101>(101, T101, "受拉区增大梁复核", ("textBox6", "600"), ("textBox7", "100"), ("textBox14", "4000"), ("textBox15", "4000"));
        double Mm(string text, string pattern) => double.Parse(System.Text.RegularExpressions.Regex.Match(text, pattern + @"\s*([0-9.]+)mm").Groups[1].Value);
        Assert.InRange(Mm(line, "^x="), Mm(brief, "x>ξb×h00=.*=") - 0.06, Mm(brief, "x>ξb×h00=.*=") + 0.06);
    }

    /// <summary>The old beam's Mu0 (its first value in kN) from the brief of a 101 calculation.</summary>
    private static double OldMu0(params (string, string)[] inputs) => double.Parse(System.Text.RegularExpressions.Regex.Match(
        Calculate<RALLAREN101>(101, T101, "受拉区增大梁复核", inputs).brief, @"Mu0=(?:.*=)?\s*([-0-9.]+)\s*kN").Groups[1].Value);

    /// <summary>Past ξb·h0 the old rectangular beam's x is capped, so more bars add no moment.</summary>
    [Fact]
    public void OverReinforcedOldBeamMomentStopsAtTheLimitDepth() =>
        Assert.Equal(OldMu0(("textBox14", "6000")), OldMu0(("textBox14", "8000")));

    /// <summary>x in the flange comes from As − A's, so A's counts in Mu0 and more of it raises Mu0.</summary>
    [Fact]
    public void OldFlangedBeamMomentCountsTheCompressionBars() =>
        Assert.True(OldMu0(("textBox6", "600"), ("textBox7", "120"), ("textBox14", "3000"), ("textBox17", "603"))
            > OldMu0(("textBox6", "600"), ("textBox7", "120"), ("textBox14", "3000"), ("textBox17", "402")));

    /// <summary>A rectangular beam: the new concrete counts through f_cc, as the report prints.</summary>
    [Fact]
    public void CompressionSideEnlargementCountsTheNewConcrete() =>
        Assert.True(Rise<RALLAREN101>(102, T102, "受压区增大梁复核", "x=", ("comboBox2", "C25", "C50"), ("textBox14", "2281")) > 0);

    /// <summary>A flanged beam whose x passes ξb·h0 fails the check, as a rectangular one does.</summary>
    [Fact]
    public void CompressionSideEnlargementFailsAnOverReinforcedFlangedBeam() =>
        Assert.StartsWith("x>ξb×h0", Calculate<RALLAREN101>(102, T102, "受压区增大梁复核", ("textBox6", "600"), ("textBox7", "100"), ("textBox14", "12000")).line.Trim());

    /// <summary>
    /// A flanged beam with x = 124.4 mm within h'f2 = 150 mm and past 2(a's1 + h'c) = 100 mm takes the old
    /// tension bars at h'c + a_s1 − a_s2 = 50 + 0 − 40: γ0Md = 620.89 − 330 × 4000 × 10 / 10⁶ = 607.69 kN·m.
    /// </summary>
    [Fact]
    public void CompressionSideEnlargementCountsTheAddedDepthInTheFlange() =>
        Assert.Equal(607.69, Kn(Calculate<RALLAREN101>(102, T102, "受压区增大梁复核", ("textBox6", "600"), ("textBox7", "100"), ("comboBox3", "400"),
            ("textBox12", "50"), ("textBox14", "4000"), ("textBox17", "0")).line), 2);

    /// <summary>
    /// A flanged beam with x past h'f2 and a_s1 = 60 mm ≠ a's2 = 40 mm: the old compression bars' lever
    /// is computed as h00 − a's2 = 640 − 40 mm, and the report prints those numbers, not h02 − a's2; so
    /// does a rectangular beam, whose concrete lever is computed and printed as h00 − x/2.
    /// </summary>
    [Fact]
    public void CompressionSideEnlargementPrintsTheWebLeverItComputes()
    {
        Calculate<RALLAREN101>(102, T102, "受压区增大梁复核", ("textBox6", "600"), ("textBox7", "100"), ("textBox8", "60"), ("textBox14", "9000"));
        var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
        Assert.Contains(@"$x>h'_{f2}$", report);
        Assert.Contains(@"\indent$+ 280\times  402.0\times(  640.0- 40)", report);
        Calculate<RALLAREN101>(102, T102, "受压区增大梁复核", ("textBox8", "60"), ("textBox14", "2281"));
        Assert.Contains(@"\times(  640.0-  115.5/2)+ 280\times  402.0\times(  640.0- 40)", Ui.Report(Ui.Project + StaticParameter.NMGA));
    }

    [Fact]
    public void BothSidesEnlargementMomentGrowsWithTheAddedTensionBars() =>
        Assert.True(Rise<RALLAREN103>(103, T103, "拉压区增大梁复核", "x=", ("textBox15", "800", "1600")) > 0);

    /// <summary>
    /// With As1 = 5000 mm² x (about 300 mm) passes 2(a's1 + h'c) = 280 mm: the added compression bars
    /// A's2 count in the moment too, so more of them raise γ0Md.
    /// </summary>
    [Fact]
    public void BothSidesEnlargementDeepZoneCountsTheAddedCompressionBars() =>
        Assert.True(Rise<RALLAREN103>(103, T103, "拉压区增大梁复核", "x=", ("textBox17", "628", "942"), ("textBox14", "5000")) > 0);

    /// <summary>
    /// There the old compression bars sit h'c + a's1 = 140 mm below the new top, so their lever is
    /// h02 − h'c − a's1 = 620 mm: γ0Md = 957.01 − 280 × 402 × 100 / 10⁶ = 945.75 kN·m.
    /// </summary>
    [Fact]
    public void BothSidesEnlargementDeepZoneTakesTheOldCompressionBarsBelowTheAddedTop() =>
        Assert.Equal(945.75, Kn(Calculate<RALLAREN103>(103, T103, "拉压区增大梁复核", ("textBox14", "5000")).line), 2);

    [Fact]
    public void HeightenedBeamShearGrowsWithTheOldStirrups() =>
        Assert.True(Rise<RALLAREN104>(104, T104, "仅增高梁受剪复核", "Vu=", ("textBox15", "101", "201")) > 0);

    [Fact]
    public void JacketedBeamShearGrowsWithTheNewStirrups() =>
        Assert.True(Rise<RALLAREN104>(105, T105, "三面围套受剪复核", "Vu=", ("textBox23", "101", "226")) > 0);

    [Fact]
    public void RectangularColumnCapacityGrowsWithTheAddedBars() =>
        Assert.True(Rise<RALLAREN106>(106, T106, "增截面轴压矩形柱", "φ=", ("textBox12", "804", "1608")) > 0);

    [Fact]
    public void RoundColumnCapacityGrowsWithTheJacket() =>
        Assert.True(Rise<RALLAREN106>(107, T107, "增截面轴压圆形柱", "φ=", ("textBox9", "500", "600")) > 0);

    /// <summary>Past l0/d = 43 φ stays at the table's last value 0.19 instead of jumping up.</summary>
    [Fact]
    public void VerySlenderRoundColumnKeepsTheLowestFactor() =>
        Assert.StartsWith("φ=0.190", Calculate<RALLAREN106>(107, T107, "增截面轴压圆形柱", ("textBox10", "22000")).line.Trim());

    /// <summary>
    /// With these inputs the far new bars yield and the old ones stay elastic, so the cubic is solved
    /// a second time (the path that once divided B twice and looped): it ends, once, and Nu falls as
    /// M grows.
    /// </summary>
    [Fact]
    public void EccentricColumnCapacityFallsAsTheMomentGrows()
    {
        Assert.True(Rise<RALLAREN108>(108, T108, "增截面偏压柱复核", "x=", ("textBox16", "100", "130"), ("comboBox3", "400"), ("textBox15", "700")) < 0);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(Ui.Project + "增截面偏压柱复核.OUT"), "求解结束x="));
    }

    /// <summary>
    /// With As1 = 3200 mm², N = 600 kN and M = 400 kN·m the old bars first yield, then stay elastic at
    /// σs1 = 267.1 N/mm² after the second solve, so x is solved again from the first equation with that
    /// σs1, as Nu takes it: C = −704 122 414 (with the first σs1 = 280 it was −741 873 620), and x moves
    /// only from 233.5 to 223.3 mm, so Nu stays near 477 kN.
    /// </summary>
    [Fact]
    public void EccentricColumnResolvesXWithTheNewStresses()
    {
        var line = Calculate<RALLAREN108>(108, T108, "增截面偏压柱复核", ("textBox12", "3200"), ("textBox15", "600"), ("textBox16", "400")).line;
        var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
        Assert.Contains(@"再次确定作用力远侧钢筋应力$\sigma_{s2}= 330.0,\ \sigma_{s1}= 267.1N/mm^2$", report);
        Assert.Matches(@"\+\s*267\.1\\times 3200\.0\\times.*\s*\$=\s*-704122414\$", report);
        Assert.StartsWith("x= 223.3mm", line.Trim());
        Assert.InRange(Kn(line), 470, 485);
    }

    [Fact]
    public void BeamDialogRefusesANarrowSection() =>
        Refused<RALLAREN101>(101, T101, "受拉区增大梁复核", ("textBox4", "20"));

    [Fact]
    public void BothSidesDialogRefusesMissingTensionBars() =>
        Refused<RALLAREN103>(103, T103, "拉压区增大梁复核", ("textBox14", "0"), ("textBox15", "0"));

    [Fact]
    public void ShearDialogRefusesAZeroStirrupSpacing() =>
        Refused<RALLAREN104>(105, T105, "三面围套受剪复核", ("textBox22", "0"));

    [Fact]
    public void AxialColumnDialogRefusesAJacketSmallerThanTheColumn() =>
        Refused<RALLAREN106>(107, T107, "增截面轴压圆形柱", ("textBox9", "300"));

    [Fact]
    public void EccentricColumnDialogRefusesNoAxialForce() =>
        Refused<RALLAREN108>(108, T108, "增截面偏压柱复核", ("textBox15", "0"));
}
