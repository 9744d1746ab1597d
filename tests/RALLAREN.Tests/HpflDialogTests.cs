using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>The hidden-item dialogs 701 and 801–809, reached as their MainForm handlers open them, and the 807 check.</summary>
public class HpflDialogTests
{
    private class Run
    {
        public string Result, Brief, Report, Title;
    }

    /// <summary>
    /// Opens dialog T as its handler does, fills the inputs and clicks 计算; asserts that the
    /// brief went to PATHL + outName, the report to PATHL + NMGA and that bar1.jpg was redrawn.
    /// </summary>
    private static Run Calculate<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var run = new Run();
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, title);
            Ui.Fill(form, inputs);
            var start = DateTime.UtcNow;
            Ui.Click(form);
            run.Title = form.Text;
            run.Result = Ui.Get<TextBox>(form, "textBox2").Text;
            run.Brief = Ui.Get<TextBox>(form, "textBox3").Text;
            Assert.True(File.Exists(Ui.Project + outName), outName + " missing; result: " + run.Result);
            Assert.Equal(File.ReadAllText(Ui.Project + outName).Trim(), run.Brief.Trim());
            Assert.True(File.Exists(Ui.Project + StaticParameter.NMGA), "report missing");
            run.Report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            Assert.True(Ui.PictureDrawnSince(start), "bar1.jpg not redrawn");
            Assert.True(Ui.Get<Button>(form, "ConvertToWord").Enabled);
        });
        return run;
    }

    /// <summary>
    /// Opens dialog T, types one bad input, clicks 计算: an error box shows (under Mono its text is
    /// drawn, not a control, so only its caption is seen), the error line shows and nothing is saved.
    /// </summary>
    private static void Refuses<T>(int keyid, params (string, string)[] inputs) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, "");
            Ui.Fill(form, inputs);
            Ui.Click(form);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox2").Text);
            Assert.Empty(Directory.GetFiles(Ui.Project));
        });
    }

    private static double Number(string text, string pattern) =>
        double.Parse(Regex.Match(text, pattern).Groups[1].Value);

    [Fact]
    public void WireWrapping701()
    {
        var wide = Calculate<CALLAREL701>(701, "CALLAREL-701绕丝加固法提高柱延性系数设计", "绕丝法提高柱延性.OUT", ("textBox9", "30"));
        var close = Calculate<CALLAREL701>(701, "CALLAREL-701绕丝加固法提高柱延性系数设计", "绕丝法提高柱延性.OUT", ("textBox9", "15"));
        Assert.Equal("CALLAREL-701绕丝加固法提高柱延性系数设计", wide.Title);
        // Halving the wire spacing doubles ρv,s.
        var pattern = @"ρv,s=\s*([0-9.]+)%";
        Assert.Equal(2 * Number(wide.Result, pattern), Number(close.Result, pattern), 2);
        // The 400×500 rectangle takes ψv,s = 0.35 (a square 0.55, a circle 0.75).
        Assert.Equal(0.226, Number(wide.Result, pattern), 3);
        Assert.Contains("ρv,s=", wide.Brief);
        Refuses<CALLAREL701>(701, ("textBox9", "0"));
    }

    /// <summary>801 (CALLAREL602) draws its section before it shows bar1.jpg, so it computes in a fresh working directory.</summary>
    [Fact]
    public void BeamBending801()
    {
        Ui.Run(() =>
        {
            var start = DateTime.UtcNow;
            var form = Ui.Open<CALLAREL602>(801, "CALLAREL-801 HPFL梁正截面加固复核");
            Ui.Click(form);
            Assert.DoesNotContain("有误", Ui.Get<TextBox>(form, "textBox3").Text);
            Assert.True(File.Exists(Ui.Project + "HPFL梁正截面加固.OUT"));
            Assert.True(Ui.PictureDrawnSince(start), "bar1.jpg not drawn");
            // As = 8000 mm² makes x > ξb·h0: in a class A seismic check the beam is over-reinforced too.
            Ui.Get<CheckBox>(form, "checkBox2").Checked = true;
            Ui.Fill(form, ("comboBox4", "A类建筑"), ("textBox12", "8000.0"));
            Ui.Click(form);
            Assert.Contains("超筋梁", Ui.Get<TextBox>(form, "textBox3").Text);
            // An empty save file (an interrupted save) opens with the first-run choices.
            File.WriteAllText(Ui.Project + "CALLAREL 801.txt", "");
            Ui.Click(Ui.Open<CALLAREL602>(801, "CALLAREL-801 HPFL梁正截面加固复核"));
        });
    }

    /// <summary>802: a mesh spacing s'v of 0 is refused, as the routine divides by it.</summary>
    [Fact]
    public void BeamShear802RefusesNoMeshSpacing()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<CALLAREL802>(802, "CALLAREL-802 HPFL梁斜截面加固复核");
            Ui.Fill(form, ("textBox7", "25"), ("textBox8", "200.00"), ("textBox5", "0"));
            Ui.Click(form);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Contains("输入数据有误", Ui.Get<TextBox>(form, "textBox3").Text);
        });
    }

    /// <summary>802: a concentrated load whose λ = a/h0 is under the 1.5 floor closes the λ line once.</summary>
    [Fact]
    public void BeamShear802FloorsShearSpanRatio()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<CALLAREL802>(802, "CALLAREL-802 HPFL梁斜截面加固复核");
            Ui.Get<CheckBox>(form, "checkBox1").Checked = true;
            Ui.Fill(form, ("textBox7", "25"), ("textBox8", "200.00"), ("textBox5", "100"), ("textBox2", "300"));
            Ui.Click(form);
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            Assert.Contains("<1.5$,\\ 取$\\lambda=1.5$\\\\[9pt]", report);
            Assert.DoesNotMatch(@"取\$\\lambda=1\.5\$\\\\\[9pt\]\s*\$\\\\\[9pt\]", report);
        });
    }

    [Theory]
    [InlineData(803, "CALLAREL-803 HPFL轴压构件加固复核", "HPFL轴压柱加固复核.OUT")]
    [InlineData(804, "CALLAREL-804 HPFL轴压矩形柱加固成圆柱复核", "HPFL矩形柱成圆柱.OUT")]
    public void AxialColumn803And804(int keyid, string title, string outName)
    {
        var thin = Calculate<CALLAREL803>(keyid, title, outName, ("textBox10", "25"));
        var thick = Calculate<CALLAREL803>(keyid, title, outName, ("textBox10", "40"));
        // A thicker mortar layer adds to N2, so the strengthened Nu grows.
        var pattern = @"加固后Nu=\s*([0-9.]+)kN";
        Assert.True(Number(thick.Result, pattern) > Number(thin.Result, pattern), thin.Result + " / " + thick.Result);
        Assert.Contains("N2=", thin.Brief);
        Refuses<CALLAREL803>(keyid, ("textBox10", "10"));
        if (keyid == 803)
        {
            // b = 0 is a circular column of diameter h.
            var round = Calculate<CALLAREL803>(keyid, title, outName, ("textBox4", "0"), ("textBox5", "500"));
            Assert.Contains("柱圆截面直径D=  500mm", round.Brief);
            Assert.Contains("加固后Nu=", round.Result);
        }
    }

    [Fact]
    public void EccentricColumnDesign805()
    {
        const string title = "CALLAREL-805 HPFL偏压矩形柱加固设计";
        var small = Calculate<CALLAREL805>(805, title, "HPFL偏压柱加固设计.OUT", ("textBox13", "300.0"));
        var large = Calculate<CALLAREL805>(805, title, "HPFL偏压柱加固设计.OUT", ("textBox13", "400.0"));
        // A larger M2 needs more mesh steel A'se.
        var pattern = @"Ase=\s*([0-9.]+)mm";
        Assert.True(Number(large.Result, pattern) > Number(small.Result, pattern), small.Result + " / " + large.Result);
        // Small eccentricity with e_i above e_a: the original column's moment is N(e_i − e_a) = 2000 kN × (135.0 − 20.0) mm.
        var axial = Calculate<CALLAREL805>(805, title, "HPFL偏压柱加固设计.OUT", ("textBox15", "2000.0"));
        Assert.Contains(@"M=Ne_0=  2000000\times    115.0", axial.Report);
        Refuses<CALLAREL805>(805, ("textBox13", "0"));
    }

    [Fact]
    public void EccentricColumnCheck806()
    {
        const string title = "CALLAREL-806 HPFL偏压构件加固复核（已知e0求N）";
        var near = Calculate<CALLAREL805>(806, title, "HPFL偏压柱加固复核.OUT", ("textBox17", "200.0"));
        var far = Calculate<CALLAREL805>(806, title, "HPFL偏压柱加固复核.OUT", ("textBox17", "400.0"));
        // A larger eccentricity lowers the axial capacity.
        var pattern = @"Nu=\s*([0-9.]+)kN";
        Assert.True(Number(near.Result, pattern) > Number(far.Result, pattern), near.Result + " / " + far.Result);
        Assert.Contains("大偏心受压", far.Brief);
        Refuses<CALLAREL805>(806, ("textBox18", "1.5"));
    }

    [Fact]
    public void BeamCrackWidth808()
    {
        const string title = "CALLAREL-808 HPFL受弯构件裂缝宽度计算";
        var light = Calculate<CALLAREL808>(808, title, "HPFL梁裂缝宽度.OUT", ("textBox9", "150.0"));
        var heavy = Calculate<CALLAREL808>(808, title, "HPFL梁裂缝宽度.OUT", ("textBox9", "250.0"));
        var pattern = @"Wmax=\s*([0-9.]+)mm";
        Assert.True(Number(heavy.Result, pattern) > Number(light.Result, pattern), light.Result + " / " + heavy.Result);
        Assert.Contains("σ_sq=", light.Brief);
        Refuses<CALLAREL808>(808, ("numericUpDown1", "0"));
    }

    [Fact]
    public void BeamDeflection809()
    {
        const string title = "CALLAREL-809 HPFL受弯构件挠度计算";
        var light = Calculate<CALLAREL809>(809, title, "HPFL梁挠度计算.OUT", ("textBox13", "150.0"));
        var heavy = Calculate<CALLAREL809>(809, title, "HPFL梁挠度计算.OUT", ("textBox6", "60"), ("textBox13", "250.0"));
        var pattern = @"总挠度f=\s*([0-9.]+)mm";
        Assert.True(Number(heavy.Result, pattern) > Number(light.Result, pattern), light.Result + " / " + heavy.Result);
        // Mu0 of the original beam takes a' = 35 mm, not a = 60 mm (SCSDG809 passed a for a').
        Assert.Matches(@"\(\s*540-\s*35\)", heavy.Report);
        Assert.DoesNotMatch(@"\(\s*540-\s*60\)", heavy.Report);
        // The strengthened beam's (last) Bs, θ and Bl in the brief: Bl = Bs/θ.
        var stiffness = Regex.Match(light.Brief, @"短期刚度Bs=\s*(\S+)N·mm\^2\s+ρ'/ρ=\s*[0-9.]+ θ=\s*([0-9.]+)\s+长期刚度Bl=\(短期刚度/θ\)=\s*([0-9.]+)", RegexOptions.RightToLeft);
        Assert.True(stiffness.Success, light.Brief);
        Assert.Equal(double.Parse(stiffness.Groups[3].Value), double.Parse(stiffness.Groups[1].Value) / double.Parse(stiffness.Groups[2].Value) / 1e12, 0.01);
        Refuses<CALLAREL809>(809, ("textBox12", "0"));
    }

    [Fact]
    public void ColumnShearCheck807()
    {
        const string title = "CALLAREL-807 HPFL矩形截面柱斜截面承载力复核";
        var wide = Calculate<CALLAREL807>(807, title, "HPFL柱斜截面复核.OUT", ("textBox9", "100"));
        var close = Calculate<CALLAREL807>(807, title, "HPFL柱斜截面复核.OUT", ("textBox9", "50"));
        // A closer mesh carries more shear.
        var pattern = @"Vu=\s*([0-9.]+)kN";
        Assert.True(Number(close.Result, pattern) > Number(wide.Result, pattern), wide.Result + " / " + close.Result);
        Assert.Contains("Vcm=", wide.Brief);
        Assert.Contains("CECS242-2016公式(5.4.3-1)", wide.Report);
        Refuses<CALLAREL807>(807, ("comboBox7", "A类建筑"));
    }

    private class Shear
    {
        public int Kdz, Labc = 3, Hn = 3000, Js = 150, Jzs = 2, Idg = 8, Jdg = 6, Isv = 100;
        public double N = 800, V = 250;
        public string Result, Brief, Report;

        /// <summary>Runs SCSCV807 on a 400×500 C30 column (a = 40, t = 25, M40, V0k = 50 kN).</summary>
        public Shear Check()
        {
            Ui.Run(() =>
            {
                StaticParameter.NMGA = "Z1b807.tex";
                Scscv807.SCSCV807("Z1", 400, 500, 40, 30, 300, 300, Idg, Jdg, Js, Jzs, Isv, 40, 25, Kdz, Labc, Hn, N, 50, V);
                Result = StaticParameter.TXT;
                Brief = File.ReadAllText("text8.tex");
                Report = Ui.Report("temp9.tex");
            });
            return this;
        }
    }

    [Fact]
    public void ShearCheck807PassesAndFails()
    {
        var pass = new Shear { V = 250 }.Check();
        var fail = new Shear { V = 500 }.Check();
        Assert.EndsWith("满足。", pass.Result);
        Assert.EndsWith("不满足！", fail.Result);
        // GB50010 (6.3.12): 1.75/(3+1)·1.43·400·460 + 270·2·50.3·460/150 + 0.07·800000 N, with λ = 3000/920 clamped to 3.
        var vu0 = (1.75 / 4 * 1.43 * 400 * 460 + 270 * 2 * 50.3 * 460 / 150.0 + 0.07 * 800000) / 1000;
        Assert.Equal(vu0, Number(pass.Brief, @"0\.07N=\s*([0-9.]+)kN"), 1);
        Assert.Contains("取$\\lambda=3$", pass.Report);
        Assert.Contains("\\frac{ 100.6 }{150}", pass.Report);
        var vu = Number(pass.Result, @"Vu=\s*([0-9.]+)kN");
        Assert.True(vu > vu0 && vu <= 1.6 * vu0, pass.Result);
    }

    [Fact]
    public void ShearCheck807SeismicBranches()
    {
        var classC = new Shear { Kdz = 1, Labc = 3 }.Check();
        var classA = new Shear { Kdz = 1, Labc = 1 }.Check();
        Assert.Contains("GB50010-2010式(11.4.7)", classC.Report);
        Assert.Contains("GB50010-2010公式(11.4.6)", classC.Report);
        Assert.Contains("0.8500", classC.Report);
        Assert.Contains("GB50023-2009附录E", classA.Report);
        Assert.Contains("0.7225", classA.Report);
        Assert.Contains("2.1", classA.Report);
        Assert.NotEqual(Number(classC.Result, @"Vu=\s*([0-9.]+)kN"), Number(classA.Result, @"Vu=\s*([0-9.]+)kN"));
    }

    [Fact]
    public void ShearCheck807Limits()
    {
        // A short column takes λ = 1, and a large N counts only up to 0.3fcA.
        var stubby = new Shear { Hn = 600, N = 5000 }.Check();
        Assert.Contains("取$\\lambda=1$", stubby.Report);
        Assert.Contains("取$N=0.3f_cA$", stubby.Report);
        // A dense mesh is capped at 1.6Vu0; dense stirrups cap Vu0 at the section limit [V0].
        var mesh = new Shear { Isv = 30, Jdg = 10 }.Check();
        Assert.Contains("取$V_u=1.6V_{u0}", mesh.Report);
        var stirrups = new Shear { Js = 30, Jzs = 4, Idg = 16 }.Check();
        Assert.Contains("取$V_{u0}=[V_0]", stirrups.Report);
    }
}
