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
            Assert.EndsWith("1b" + keyid + ".tex", StaticParameter.NMGA);
        });
        return runs;
    }

    /// <summary>
    /// 401 checks capacity, crack resistance and top stress from M_G and M_L; 405 the principal tension
    /// from M_s and V_s, here with strand 1570, whose σcon is 0.65 × 1570; 406 the principal stresses
    /// from M_k and V_k. The second action moves the result.
    /// </summary>
    [Theory]
    [InlineData(401, "RALLAREN-401体外PC下撑式拉杆加固梁跨中受弯承载力,抗裂,压应力计算", "体外PC受弯承载力.OUT", "钢绞线1860", "600.0", "500.0", "A类预应力构件σcc=", "M_L= 600.00kN")]
    [InlineData(405, "RALLAREN-405体外预应力加固梁斜截面抗裂验算", "体外PC梁斜裂验算.OUT", "钢绞线1570", "300.0", "900.0", "σtp=", "0.65\\times 1570= 1020.5N")]
    [InlineData(406, "RALLAREN-406体外预应力加固梁斜截面主压、主拉应力验算", "PC梁主压主拉应力.OUT", "钢绞线1860", "300.0", "1200.0", "σcp=", "V_k= 300.00kN")]
    public void Items401405406CheckTheBeamFromTheActions(int keyid, string title, string outName, string tendon, string first, string second, string result, string printed)
    {
        var runs = Calculate<RALLAREN401>(keyid, title, outName, new[] { ("comboBox3", tendon) }, "textBox26", first, second);
        Assert.Contains(result, runs[0].line);
        Assert.NotEqual(runs[0].line, runs[1].line);
        Assert.Contains(printed, runs[0].report);
        Assert.Contains("σpu", runs[0].brief);
    }

    [Fact]
    public void Item401TakesTheTendonBelowTheSoffitWhenXIsBelowTwiceAs()
    {
        // x = 88.1 mm < 2a'_s: Mu = 330×4000×(1240 − 50) + 1145.7×1400×(1300 + 100 − 50) = 3736 kN·m.
        var run = Calculate<RALLAREN401>(401, "RALLAREN-401体外PC下撑式拉杆加固梁跨中受弯承载力,抗裂,压应力计算", "体外PC受弯承载力.OUT",
            new (string, string)[0], "textBox26", "600.0")[0];
        Assert.Contains("Mu=     3736kN·m", run.line);
    }

    [Fact]
    public void Item404ComputesTheCrackWidthWithTheRebarModulus()
    {
        // M_L = 300 gives class B with σst−σpc ≤ 0.75ftk; 900 goes beyond and solves the cracked section.
        var runs = Calculate<RALLAREN401>(404, "RALLAREN-404 体外预应力加固梁跨中裂缝宽度，压应力", "PC梁裂缝宽度计算.OUT",
            new[] { ("comboBox2", "235") }, "textBox26", "300.0", "900.0");
        Assert.Contains("σlt-σpc＞0，符合B类", runs[0].brief);
        Assert.Contains("σGd＜σpc，符合B类", runs[1].brief);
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

    [Fact]
    public void Item403SaysWhenBothChecksFail()
    {
        // N_p,e = 2000 kN fails both the shear and the tension check of the default block.
        var run = Calculate<RALLAREN403>(403, "RALLAREN-403混凝土转向块承载力复核", "转向块承载力复核.OUT",
            new[] { ("textBox1", "ZX1") }, "textBox9", "2000.0")[0];
        Assert.Equal("转向块抗剪承载力和抗拉承载力均不满足要求！", run.line);
        Assert.Contains("均不满足要求！", run.brief);
    }

    /// <summary>The number after the given text in each result line.</summary>
    private static List<double> Numbers(List<(string line, string brief, string report)> runs, string before) =>
        runs.Select(r => double.Parse(Regex.Match(r.line, Regex.Escape(before) + @"\s*(-?[\d.]+)").Groups[1].Value)).ToList();

    [Theory]
    [InlineData(501, "RALLAREN-501 外包钢管加大圆柱式桥墩延性", "包钢管增柱墩延性.OUT", "textBox6", "所需的钢管厚度tj=")]
    [InlineData(504, "RALLAREN-504 粘贴纤维复合材加大圆柱式桥墩延性", "粘纤维增柱墩延性.OUT", "textBox9", "所需纤维材料厚度tj=")]
    public void Items501And504IterateTheJacketThicknessForDuctility(int keyid, string title, string outName, string varied, string result)
    {
        // 501 varies the neutral-axis depth c (300 → 350 mm), 504 the fibre strain ε_du (0.010 → 0.015).
        var runs = Calculate<RALLAREN501>(keyid, title, outName, new (string, string)[0], varied,
            keyid == 501 ? new[] { "300.0", "350.0" } : new[] { "0.0100", "0.0150" });
        var tj = Numbers(runs, result);
        Assert.True(tj[0] > 0 && (keyid == 501 ? tj[1] > tj[0] : tj[1] < tj[0]), string.Join(" / ", runs.Select(r => r.line)));
        Assert.Contains("迭代收敛", runs[0].brief);
        Assert.Contains("=0.08H+0.022d_{bl}f_y", runs[0].report);
    }

    [Theory]
    [InlineData(502, "RALLAREN-502 外包钢管提高圆柱式桥墩受剪承载力设计", "包钢管柱抗剪设计.OUT", "所需的钢管厚度tj=", 235)]
    [InlineData(505, "RALLAREN-505 粘贴纤维复合材料提高圆柱式桥墩受剪承载力设计", "粘纤维柱抗剪设计.OUT", "所需的纤维厚度tj=", 3400)]
    public void Items502And505DesignTheJacketForShear(int keyid, string title, string outName, string result, int strength)
    {
        var runs = Calculate<RALLAREN502>(keyid, title, outName, new (string, string)[0], "textBox6", "3000.0", "4000.0");
        // tj = [V0/0.85 − (Vc+Vs)]/(π/2·f·D): 1000 kN more adds 10^6/0.85/(1.5708·f·1000) mm.
        var tj = Numbers(runs, result);
        Assert.Equal(1e6 / 0.85 / (1.5708 * strength * 1000), tj[1] - tj[0], 2);
        Assert.Contains("Vs=(π/2)×(Ah×f_{yh}×D×cotθ)/s", runs[0].brief);
    }

    [Fact]
    public void Item503ChecksTheTubeThicknessBothWays()
    {
        var runs = Calculate<RALLAREN502>(503, "RALLAREN-503 外包钢管提高圆柱式桥墩受剪承载力复核", "包钢管柱抗剪复核.OUT",
            new[] { ("textBox11", "10.000"), ("comboBox6", "一端固定一端铰接") }, "textBox6", "3000.0", "5000.0");
        var tj = Numbers(runs, "算出的tj=");
        Assert.True(tj[0] < 10 && tj[1] > 10, string.Join(" / ", runs.Select(r => r.line)));
        Assert.EndsWith("满足要求。", runs[0].line);
        Assert.Contains("不满足要求", runs[1].line);
        Assert.Contains("一端固定一端铰接的墩柱", runs[0].brief);
    }

    [Fact]
    public void Item506ChecksTheFibreThickness()
    {
        var runs = Calculate<RALLAREN502>(506, "RALLAREN-506 粘贴纤维提高圆柱式桥墩受剪承载力复核", "粘纤维柱抗剪复核.OUT",
            new (string, string)[0], "textBox10", "24", "12");
        // Fewer longitudinal bars flatten the crack angle θ and need more fibre.
        var tj = Numbers(runs, "所需的纤维厚度tj=");
        Assert.True(tj[1] > tj[0], string.Join(" / ", runs.Select(r => r.line)));
        Assert.Contains("纤维复合材料厚度：t_{j0}=   1.00mm", runs[0].brief);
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

    [Fact]
    public void Item501RefusesASmallDiameter() => Refuses<RALLAREN501>(501, "textBox4", "200", "包钢管增柱墩延性.OUT");

    [Fact]
    public void Item502RefusesAZeroHoopSpacing() => Refuses<RALLAREN502>(505, "textBox5", "0", "粘纤维柱抗剪设计.OUT");
}
