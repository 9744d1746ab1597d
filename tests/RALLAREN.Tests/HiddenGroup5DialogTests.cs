/*
 * Drives the menu-5 dialogs 507–521 through Ui: each test opens a dialog with the KEYID its
 * handler uses, fills a few inputs, clicks 计算 and reads the result line (textBox3) and the brief
 * (textBox6). Calculate also checks that the picture was redrawn, that the .OUT file and the NMGA
 * report exist, and that ConvertToWord is enabled. Most tests run two inputs and compare a number
 * that Number pulls from the text, then call Refuses with one bad input. Each calculation runs in
 * its own Ui.Run, and Refuses, run after them, still expects no .OUT and no .tex file in
 * Ui.Project.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>Dialogs of the hidden items 507–521 (menu 5), reached as their handlers reach them.</summary>
public class HiddenGroup5DialogTests
{
    /// <summary>
    /// Opens dialog T for keyid, fills the inputs, clicks 计算 and checks the picture, the .OUT file and the
    /// report; returns the result line and the brief.
    /// </summary>
    private static (string line, string brief) Calculate<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var form = Ui.Open<T>(keyid, title);
        Assert.Equal(title, form.Text);
        Ui.Fill(form, inputs);
        // The time is taken before the click, so PictureDrawnSince only accepts a redraw made by
        // this calculation.
        var start = DateTime.UtcNow;
        Ui.Click(form);
        Assert.True(Ui.PictureDrawnSince(start), "bar1.jpg not redrawn");
        Assert.True(File.Exists(Ui.Project + outName), outName);
        Assert.True(File.Exists(Ui.Project + StaticParameter.NMGA), StaticParameter.NMGA);
        Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
        var line = Ui.Get<TextBox>(form, "textBox3").Text;
        // The box must show StaticParameter.TXT, the shared result line the calculation routine
        // leaves behind, so a stale box text fails here.
        Assert.Equal(StaticParameter.TXT, line);
        return (line, Ui.Get<TextBox>(form, "textBox6").Text);
    }

    /// <summary>A bad input shows its error, the error line, and writes no report.</summary>
    private static void Refuses<T>(int keyid, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        // The title passed is only a placeholder; nothing about the caption is checked on this
        // path.
        var form = Ui.Open<T>(keyid, "x");
        Ui.Fill(form, inputs);
        Ui.Click(form);
        Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
        // IDF_STRING1 is the error line; the two later asserts fail on any .OUT or .tex file, so a
        // refused input must write nothing at all.
        Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox3").Text);
        Assert.False(File.Exists(Ui.Project + outName));
        Assert.Empty(Directory.GetFiles(Ui.Project, "*.tex"));
    }

    /// <summary>
    /// Takes group 1 of the first match; when the pattern does not match, the group value is empty
    /// and double.Parse throws, which fails the test instead of giving 0.
    /// </summary>
    private static double Number(string text, string pattern) =>
        double.Parse(Regex.Match(text, pattern).Groups[1].Value);

    [Fact]
    public void AxialRatio521MovesWithTheLoad()
    {
        var ratios = new List<double>();
        foreach (var n in new[] { "3000", "4000" })
            Ui.Run(() =>
            {
                // Only the load box textBox9 changes between the two runs (3000, then 4000), so
                // any change in n0 comes from the load.
                var (line, brief) = Calculate<CALLAREL521>(521, "CALLAREL-521 粘贴纤维布减小柱轴压比", "粘纤维减柱轴压比.OUT", ("textBox9", n));
                Assert.Contains("加固前n0=", line);
                Assert.Contains(n, brief);
                ratios.Add(Number(line, @"n0=\s*([0-9.]+)"));
            });
        // The higher load must give the higher pre-strengthening axial ratio n0.
        Assert.True(ratios[1] > ratios[0]);
        Ui.Run(() => Refuses<CALLAREL521>(521, "粘纤维减柱轴压比.OUT", ("textBox2", "40")));
    }

    [Fact]
    public void CircularColumn514ChecksTheStrengthenedMoment()
    {
        var moments = new List<double>();
        foreach (var n in new[] { "1500", "2500" })
            Ui.Run(() =>
            {
                // textBox12 takes 1500 and then 2500; both runs must report the strengthened
                // capacity line.
                var (line, brief) = Calculate<CALLAREL514>(514, "CALLAREL-514 小偏心受压圆柱粘贴纤维加固复核", "小偏压圆柱粘纤维.OUT", ("textBox12", n));
                Assert.Contains("加固后柱承担力", line);
                // ζ2 = 1.15 + 30εru − (0.01 + 6εru)·l0/h falls below 1 for l0/h = 8 (Scsxwc slip: it divided).
                Assert.True(Number(brief, @"L0/h=\s*([0-9.]+)") < 1.0, brief);
                moments.Add(Number(line, @"M2max=\s*([0-9.]+)"));
            });
        // Two different loads must give two different M2max values, so the moment really depends
        // on the input.
        Assert.NotEqual(moments[0], moments[1]);
        // A load below the resistance at α = 0.1 (N = 1 kN, As = 1 mm²) ends the search for α.
        Ui.Run(() => Assert.True(Task.Run(() => Scsxwc1.RCCPJFHX(40, 500, 0, 14.3, 300, 1, 1, out _)).Wait(30000)));
        // The same small load and bar area go through Cpjfh.RCCPJFH; the out result is discarded
        // and only the return within 30 s is checked.
        Ui.Run(() => Assert.True(Task.Run(() => Cpjfh.RCCPJFH(40, 500, 0, 14.3, 300, 1, 1, out _)).Wait(30000)));
        Ui.Run(() => Refuses<CALLAREL514>(514, "小偏压圆柱粘纤维.OUT", ("textBox2", "40")));
    }

    [Fact]
    public void RectangularColumn515ChecksTheStrengthenedMoment()
    {
        var moments = new List<double>();
        foreach (var n in new[] { "3000", "3500" })
            Ui.Run(() =>
            {
                // Besides the load, the arc-rounding option and h = 900 are chosen, so the report
                // shows both the eccentricity and the arc-factor lines checked below.
                var (line, brief) = Calculate<CALLAREL515>(515, "CALLAREL-515 小偏心受压矩形柱粘贴纤维加固复核", "小偏压矩柱粘纤维.OUT", ("textBox12", n), ("comboBox6", "圆弧化"), ("textBox4", "900"));
                Assert.Contains("加固后Mu=", line);
                var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
                // e_a = max{h/30, 20} = 30 mm for h = 900; the arc factor uses r_cs = 0.05, not r_c.
                Assert.Matches(@"e_a=max.*=\s*30\.0mm", report);
                Assert.Contains(@"(1+2.5\sqrt{0.05})", report);
                moments.Add(Number(line, @"Mu0=\s*([0-9.]+)"));
            });
        Assert.NotEqual(moments[0], moments[1]);
        Ui.Run(() => Refuses<CALLAREL515>(515, "小偏压矩柱粘纤维.OUT", ("textBox2", "40")));
    }

    [Fact]
    public void Ductility516And517MoveWithTheStirrupSpacing()
    {
        var ratios = new List<double>();
        var spacings = new List<double>();
        foreach (var s in new[] { "100", "150" })
            Ui.Run(() =>
            {
                // Spacing 100 and then 150 go into textBox8; the brief must show the sum that
                // forms ρ_v.
                var (line, brief) = Calculate<CALLAREL516>(516, "CALLAREL-516粘纤维复材提高柱延性计算(GB50367方法)", "柱延性GB50367.OUT", ("textBox8", s));
                Assert.Contains("ρ_v=ρ_{v,e}+ρ_{v,f}", brief);
                ratios.Add(Number(line, @"含箍率=\s*([0-9.]+)%"));
                // The same class opened with KEYID 517 swaps inputs: textBox11 is hidden and
                // textBox13 shown; this form is only inspected, so it is disposed before the real
                // 517 run.
                var form = Ui.Open<CALLAREL516>(517, "x");
                Assert.False(Ui.Get<Control>(form, "textBox11").Visible);
                Assert.True(Ui.Get<Control>(form, "textBox13").Visible);
                form.Dispose();
                (line, brief) = Calculate<CALLAREL516>(517, "CALLAREL-517粘纤维复材提高柱延性计算(GB50608方法)", "柱延性GB50608.OUT", ("textBox8", s), ("textBox14", "0.334"));
                Assert.Contains("ρv,f=ρv-ρv,e", brief);
                spacings.Add(Number(line, @"sf≤\s*([-0-9.]+)mm"));
            });
        // The closer spacing (100) must give the larger stirrup ratio and also the larger allowed
        // sf.
        Assert.True(ratios[0] > ratios[1]);
        Assert.True(spacings[0] > spacings[1]);
        Ui.Run(() => Refuses<CALLAREL516>(517, "柱延性GB50608.OUT", ("textBox8", "0")));
    }

    [Fact]
    public void PrestressedPlate518DesignsTheAreaAnd519ChecksCracks()
    {
        var areas = new List<double>();
        var cracks = new List<double>();
        foreach (var m in new[] { "260", "300" })
            Ui.Run(() =>
            {
                // CALLAREL519 serves both 518 and 519; the moment goes into textBox14 for the
                // design and textBox23 for the crack check.
                var (line, brief) = Calculate<CALLAREL519>(518, "CALLAREL-518P-FRP预应力碳纤维板梁受弯加固设计", "PFRP梁正截面设计.OUT", ("textBox14", m));
                Assert.Contains("原梁能承担弯矩 Mu0", brief);
                areas.Add(Number(line, @"Af=.*=\s*([0-9.]+)mm\^2"));
                (line, brief) = Calculate<CALLAREL519>(519, "CALLAREL-519预应力碳纤维复合板加固受弯构件裂缝挠度计算", "PFRP梁裂缝挠度.OUT", ("textBox23", m));
                Assert.Contains("Mk= " + m, brief);
                cracks.Add(Number(line, @"Wmax=\s*([0-9.]+)mm"));
            });
        // A larger moment (300 against 260) must need more plate area and give a wider crack.
        Assert.True(areas[1] > areas[0]);
        Assert.True(cracks[1] > cracks[0]);
        Ui.Run(() => Refuses<CALLAREL519>(519, "PFRP梁裂缝挠度.OUT", ("textBox18", "0")));
    }

    /// <summary>A seismic T-beam with x in the flange: x comes from As − A's, so A's counts in Mu and more of it raises Mu.</summary>
    [Fact]
    public void SeismicFlangedBeam518CountsTheCompressionBars()
    {
        var mu = new List<double>();
        foreach (var asb in new[] { "402", "603" })
            Ui.Run(() => mu.Add(Number(Calculate<CALLAREL519>(518, "CALLAREL-518P-FRP预应力碳纤维板梁受弯加固设计", "PFRP梁正截面设计.OUT", ("comboBox5", "抗震"), ("comboBox6", "A类建筑"),
                ("textBox8", "600"), ("textBox9", "100"), ("textBox10", "3000"), ("textBox11", asb)).brief, @"Mu=α1.*=\s*([0-9.]+)kN·m")));
        // 603 mm² of compression bars must give a higher Mu than 402 mm².
        Assert.True(mu[1] > mu[0]);
    }

    /// <summary>
    /// The result line comes first and the brief follows after a newline, so a pattern starting
    /// with ^ can only match the result line.
    /// </summary>
    private static string Eccentric(int keyid, string outName, string n, string m, string layers = "2")
    {
        var (line, brief) = Calculate<CALLAREL510>(keyid, "CALLAREL-" + keyid, outName, ("textBox15", n), ("textBox16", m), ("comboBox6", layers));
        return line + "\n" + brief;
    }

    /// <summary>
    /// The design finds n_f layers by trial; its own check must pass with n_f and fail with n_f − 1,
    /// and the needed layers grow with the moment.
    /// </summary>
    private static void DesignAndCheck(int design, int check, string title, string n, string m, string more)
    {
        // Any design KEYID other than 510 takes the tension file names, which is how 512 gets its
        // own.
        string designOut = design == 510 ? "大偏压柱纤维设计.OUT" : "大偏拉柱纤维设计.OUT";
        string checkOut = design == 510 ? "大偏压柱纤维复核.OUT" : "大偏拉柱纤维复核.OUT";
        Ui.Run(() =>
        {
            var result = Eccentric(design, designOut, n, m);
            // Without RegexOptions.Multiline, ^ anchors to the start of the string, so the layer
            // count must open the result line.
            var layers = (int)Number(result, @"^需粘贴纤维布nf=(\d+)层");
            Assert.True(layers > 1, result);
            var area = Number(result, @"Af=\s*([0-9.]+)mm\^2");
            // Af must equal nf × 300 × 0.167 to one decimal; 3 layers, for example, must show
            // 150.3 mm².
            Assert.Equal(layers * 300 * 0.167, area, 1);
            // The {..,2} format right-aligns nf − 1 in two places, so 3 layers expect the trial
            // text "nf= 2, Af=".
            Assert.Contains($"nf={layers - 1,2}, Af=", result);
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            Assert.Contains(title, report);
            Assert.Contains("七、设计结果", report);
            // The check dialog is given the designed count through comboBox6; only its result line
            // must be free of the failure text.
            Assert.DoesNotContain("不满足要求", Eccentric(check, checkOut, n, m, layers.ToString()).Split('\n')[0]);
            Assert.Contains("kN不满足要求", Eccentric(check, checkOut, n, m, (layers - 1).ToString()));
            // The larger moment of more must need strictly more layers than m did.
            Assert.True(Number(Eccentric(design, designOut, n, more), @"^需粘贴纤维布nf=(\d+)层") > layers);
            // N = 500 with M = 600 exceeds what ten layers can carry, so the design gives up with
            // this message.
            Assert.StartsWith("粘贴10层纤维布仍不满足要求", Eccentric(design, designOut, "500", "600"));
        });
    }

    [Fact]
    public void EccentricCompression510DesignsTheLayersThat511Verifies()
    {
        // Compression pair: N = 500 kN, M = 400 kN·m, with 450 as the larger moment.
        DesignAndCheck(510, 511, "粘纤维大偏压柱受拉边粘纤维加固设计", "500", "400", "450");
        // M = 300 with the same N needs no strengthening, and the result line says so.
        Ui.Run(() => Assert.Contains("可不加固", Eccentric(510, "大偏压柱纤维设计.OUT", "500", "300").Split('\n')[0]));
        // The bad concrete input goes through the 512 variant of the same class, checked against
        // the tension design file.
        Ui.Run(() => Refuses<CALLAREL510>(512, "大偏拉柱纤维设计.OUT", ("textBox2", "40")));
    }

    /// <summary>
    /// The tension pair runs the same checks as 510/511, with N = 300 kN instead of 500.
    /// </summary>
    [Fact]
    public void EccentricTension512DesignsTheLayersThat513Verifies() =>
        DesignAndCheck(512, 513, "粘纤维大偏拉柱受拉边粘纤维加固设计", "300", "400", "450");

    /// <summary>
    /// The KEYID picks the title and the .OUT name; V goes into textBox14.
    /// </summary>
    private static string Shear(int keyid, string v)
    {
        var (line, brief) = Calculate<CALLAREL508>(keyid, keyid == 508 ? "CALLAREL-508粘贴纤维复合材法受压构件斜截面加固设计" : "CALLAREL-509粘贴纤维复合材法受压构件斜截面加固复核",
            keyid == 508 ? "柱斜截面纤维设计.OUT" : "柱斜截面纤维复核.OUT", ("textBox14", v));
        // Vc0 is the same for every V, so V enters only the comparison and the layer count.
        Assert.Contains("Vc0=1.75/(λ+1)ft×b×h0+fyv×Asv/s×h0+0.07N=   237.65kN", brief);
        return line;
    }

    /// <summary>508 designs the hoop layers, 509 checks 2 layers: Vu = Vc0 + ψvc·ff·Af·h/sf.</summary>
    [Fact]
    public void ColumnShear508DesignsAnd509ChecksTheHoops()
    {
        Ui.Run(() =>
        {
            // Vc0 = 237.65 kN; ψvc = 0.708 (λ = 3, n = 0.524); each layer pair adds 0.708×800×2×100×0.167×500/200 = 47.3 kN.
            Assert.Equal("需粘贴纤维环形箍nf=2层, Af=   66.8mm^2, Vu=  332.20kN≥V", Shear(508, "300"));
            Assert.Contains("V_u=V_{c0}+V_{cf}", Ui.Report(Ui.Project + StaticParameter.NMGA));
            // V = 450 needs (450 − 237.65)/47.3 = 4.49, rounded up to 5 layers: 4 layers reach
            // only 426.8 kN, 5 reach 474.1 kN.
            Assert.StartsWith("需粘贴纤维环形箍nf=5层", Shear(508, "450"));
            // V = 200 is below Vc0 = 237.65 kN, so no hoops are needed.
            Assert.Contains("不需要加固", Shear(508, "200"));
            // V = 900 exceeds the section limit before any layer count is tried.
            Assert.Contains("截面尺寸不满足要求", Shear(508, "900"));
            // 509 checks the same 332.20 kN as the two-layer design and only compares it with V.
            Assert.Equal("Vu=Vc0+Vcf=  332.20kN≥V, 满足要求", Shear(509, "300"));
            Assert.Equal("Vu=Vc0+Vcf=  332.20kN<V, 不满足要求", Shear(509, "450"));
        });
        // These fix three points of the ψvc lookup, taking λ first and then n, to three decimals.
        Assert.Equal(0.90, Scscv508.GETPSIVC(1.0, 0.1), 3);
        Assert.Equal(0.51, Scscv508.GETPSIVC(3.0, 0.9), 3);
        Assert.Equal(0.78, Scscv508.GETPSIVC(2.0, 0.3), 3);
        // textBox11 = 50 is refused by the 509 check, which then writes no .OUT file.
        Ui.Run(() => Refuses<CALLAREL508>(509, "柱斜截面纤维复核.OUT", ("textBox11", "50")));
    }

    /// <summary>507 (existing dialog) computes now that SCSFIG.SFIGCG exists.</summary>
    [Fact]
    public void AxialColumn507Computes()
    {
        var lines = new List<string>();
        foreach (var h in new[] { "400", "500" })
            Ui.Run(() =>
            {
                // 507 is not opened through Calculate; the member name, b = 400 and h (400, then
                // 500) are filled by hand.
                var form = Ui.Open<CALLAREL507>(507, "CALLAREL-507粘贴纤维复合材法受压构件正截面加固复核");
                Ui.Fill(form, ("textBox4", "Z1"), ("textBox1", "400"), ("textBox2", h));
                var start = DateTime.UtcNow;
                Ui.Click(form);
                Assert.True(Ui.PictureDrawnSince(start));
                Assert.True(File.Exists(Ui.Project + "粘纤维轴压柱复核.OUT"));
                Assert.True(File.Exists(Ui.Project + StaticParameter.NMGA));
                var line = Ui.Get<TextBox>(form, "textBox3").Text;
                Assert.Equal(StaticParameter.TXT, line);
                Assert.NotEqual("", Ui.Get<TextBox>(form, "textBox6").Text);
                lines.Add(line);
            });
        // The two heights must give different result lines, and the first must not hold the
        // "cannot proceed" text.
        Assert.NotEqual(lines[0], lines[1]);
        Assert.DoesNotContain("不能进行", lines[0]);
    }

    /// <summary>507: clearing the layer thickness and leaving the box sets it to 0.000.</summary>
    [Fact]
    public void AxialColumn507ClearedThicknessBecomesZero()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<CALLAREL507>(507, "CALLAREL-507粘贴纤维复合材法受压构件正截面加固复核");
            var box = Ui.Get<TextBox>(form, "textBox22");
            // Focus is given, the text cleared, and focus moved to textBox1; DoEvents then lets
            // the leave handling run before the box is read.
            box.Focus();
            box.Text = "";
            Ui.Get<TextBox>(form, "textBox1").Focus();
            Application.DoEvents();
            Assert.Equal("0.000", box.Text);
        });
    }
}
