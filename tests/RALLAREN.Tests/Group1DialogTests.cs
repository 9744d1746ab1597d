using RalreLor;

namespace RALLAREN.Tests;

/// <summary>The group-1 dialogs (101–108) opened as MainForm's handlers open them.</summary>
public class Group1DialogTests
{
    /// <summary>
    /// Opens the dialog, fills the inputs, clicks 计算 and checks that the result line, the brief,
    /// the .OUT copy, the report PATHL + NMGA and the preview were written. Returns the result line.
    /// </summary>
    private static string Calculate<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var line = "";
        Ui.Run(() =>
        {
            var start = DateTime.UtcNow;
            var form = Ui.Open<T>(keyid, title);
            Assert.Equal(title, form.Text);
            Ui.Fill(form, inputs);
            Ui.Click(form);
            line = Ui.Get<TextBox>(form, "textBox2").Text;
            var brief = Ui.Get<TextBox>(form, "textBox3").Text;
            Assert.True(brief.Length > 100, brief);
            Assert.Equal(File.ReadAllText("text8.tex"), File.ReadAllText(Ui.Project + outName + ".OUT"));
            Assert.Equal("T1b" + keyid + ".tex", StaticParameter.NMGA);
            Assert.Contains(@"\end{document}", Ui.Report(Ui.Project + StaticParameter.NMGA));
            Assert.True(Ui.PictureDrawnSince(start));
            Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
            Assert.Empty(Ui.Messages);
        });
        return line;
    }

    /// <summary>A bad input shows an error box ("错误！"; Mono draws the message text itself) and leaves no brief and no report.</summary>
    private static void Refused<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, title);
            Ui.Fill(form, inputs);
            Ui.Click(form);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Equal("输入数据有误，或超出软件能力！", Ui.Get<TextBox>(form, "textBox2").Text);
            Assert.False(File.Exists(Ui.Project + outName + ".OUT"));
            Assert.False(File.Exists(Ui.Project + StaticParameter.NMGA));
        });
    }

    private const string T101 = "RALLAREN-101矩形、T形梁受拉区增大截面加固复核";
    private const string T102 = "RALLAREN-102矩形、T形梁受压区增大截面加固复核";

    [Fact]
    public void TensionSideEnlargementMomentGrowsWithTheAddedBars()
    {
        var small = Calculate<RALLAREN101>(101, T101, "受拉区增大梁复核", ("textBox1", "T1"), ("textBox15", "800"));
        var large = Calculate<RALLAREN101>(101, T101, "受拉区增大梁复核", ("textBox1", "T1"), ("textBox15", "1600"));
        Assert.StartsWith("x=", small.Trim());
        Assert.True(Kn(large) > Kn(small), small + " / " + large);
    }

    [Fact]
    public void CompressionSideEnlargementCountsTheNewConcrete()
    {
        var c25 = Calculate<RALLAREN101>(102, T102, "受压区增大梁复核", ("textBox1", "T1"), ("textBox14", "2281"), ("comboBox2", "C25"));
        var c50 = Calculate<RALLAREN101>(102, T102, "受压区增大梁复核", ("textBox1", "T1"), ("textBox14", "2281"), ("comboBox2", "C50"));
        Assert.True(Kn(c50) > Kn(c25), c25 + " / " + c50);
    }

    [Fact]
    public void BeamDialogRefusesANarrowSection() =>
        Refused<RALLAREN101>(101, T101, "受拉区增大梁复核", ("textBox1", "T1"), ("textBox4", "20"));

    private const string T103 = "RALLAREN-103 矩形、T形梁受压和受拉区增大截面加固复核";

    [Fact]
    public void BothSidesEnlargementMomentGrowsWithTheAddedTensionBars()
    {
        var small = Calculate<RALLAREN103>(103, T103, "拉压区增大梁复核", ("textBox1", "T1"), ("textBox15", "800"));
        var large = Calculate<RALLAREN103>(103, T103, "拉压区增大梁复核", ("textBox1", "T1"), ("textBox15", "1600"));
        Assert.True(Kn(large) > Kn(small), small + " / " + large);
    }

    [Fact]
    public void BothSidesDialogRefusesMissingTensionBars() =>
        Refused<RALLAREN103>(103, T103, "拉压区增大梁复核", ("textBox1", "T1"), ("textBox14", "0"), ("textBox15", "0"));

    private const string T104 = "RALLAREN-104仅增高梁斜截面焊U形箍加固复核";
    private const string T105 = "RALLAREN-105三面、四面围套混凝土加固梁斜截面受剪承载力复核";

    [Fact]
    public void HeightenedBeamShearGrowsWithTheOldStirrups()
    {
        var small = Calculate<RALLAREN104>(104, T104, "仅增高梁受剪复核", ("textBox1", "T1"), ("textBox15", "101"));
        var large = Calculate<RALLAREN104>(104, T104, "仅增高梁受剪复核", ("textBox1", "T1"), ("textBox15", "201"));
        Assert.StartsWith("Vu=", small);
        Assert.True(Kn(large) > Kn(small), small + " / " + large);
    }

    [Fact]
    public void JacketedBeamShearGrowsWithTheNewStirrups()
    {
        var small = Calculate<RALLAREN104>(105, T105, "三面围套受剪复核", ("textBox1", "T1"), ("textBox23", "101"));
        var large = Calculate<RALLAREN104>(105, T105, "三面围套受剪复核", ("textBox1", "T1"), ("textBox23", "226"));
        Assert.True(Kn(large) > Kn(small), small + " / " + large);
    }

    [Fact]
    public void ShearDialogRefusesAZeroStirrupSpacing() =>
        Refused<RALLAREN104>(105, T105, "三面围套受剪复核", ("textBox1", "T1"), ("textBox22", "0"));

    private const string T106 = "RALLAREN-106增大截面法轴压柱加固复核";
    private const string T107 = "RALLAREN-107增大截面法轴压圆形柱加固复核";

    [Fact]
    public void RectangularColumnCapacityGrowsWithTheAddedBars()
    {
        var small = Calculate<RALLAREN106>(106, T106, "增截面轴压矩形柱", ("textBox1", "T1"), ("textBox12", "804"));
        var large = Calculate<RALLAREN106>(106, T106, "增截面轴压矩形柱", ("textBox1", "T1"), ("textBox12", "1608"));
        Assert.StartsWith("φ=", small);
        Assert.True(Kn(large) > Kn(small), small + " / " + large);
    }

    [Fact]
    public void RoundColumnCapacityGrowsWithTheJacket()
    {
        var small = Calculate<RALLAREN106>(107, T107, "增截面轴压圆形柱", ("textBox1", "T1"), ("textBox9", "500"));
        var large = Calculate<RALLAREN106>(107, T107, "增截面轴压圆形柱", ("textBox1", "T1"), ("textBox9", "600"));
        Assert.True(Kn(large) > Kn(small), small + " / " + large);
    }

    [Fact]
    public void AxialColumnDialogRefusesAJacketSmallerThanTheColumn() =>
        Refused<RALLAREN106>(107, T107, "增截面轴压圆形柱", ("textBox1", "T1"), ("textBox9", "300"));

    private const string T108 = "RALLAREN-108偏心受压矩形柱对称增大截面加固正截面的承载力复核";

    /// <summary>
    /// With these inputs the far new bars yield and the old ones stay elastic, so the cubic is solved
    /// a second time (the path that once divided B twice and looped): it ends, once, and Nu falls as
    /// M grows.
    /// </summary>
    [Fact]
    public void EccentricColumnCapacityFallsAsTheMomentGrows()
    {
        var inputs = new[] { ("textBox1", "T1"), ("comboBox3", "400"), ("textBox15", "700") };
        var small = Calculate<RALLAREN108>(108, T108, "增截面偏压柱复核", inputs.Append(("textBox16", "100")).ToArray());
        var brief = File.ReadAllText(Ui.Project + "增截面偏压柱复核.OUT");
        var large = Calculate<RALLAREN108>(108, T108, "增截面偏压柱复核", inputs.Append(("textBox16", "130")).ToArray());
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(brief, "求解结束x="));
        Assert.StartsWith("x=", small);
        Assert.True(Kn(large) < Kn(small), small + " / " + large);
    }

    [Fact]
    public void EccentricColumnDialogRefusesNoAxialForce() =>
        Refused<RALLAREN108>(108, T108, "增截面偏压柱复核", ("textBox1", "T1"), ("textBox15", "0"));

    /// <summary>The first value in kN of a result line, e.g. Md of "x= 120.0mm, 加固后梁γ0×Md= 512.30kN·m".</summary>
    private static double Kn(string line) =>
        double.Parse(System.Text.RegularExpressions.Regex.Match(line, @"=\s*([-0-9.]+)kN").Groups[1].Value);
}
