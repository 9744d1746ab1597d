using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>Dialogs of the hidden items 411–416 and 520, reached as their MainForm handlers reach them.</summary>
public class HiddenGroup4DialogTests
{
    private const string ColumnDesign = "CALLAREL-411框架柱斜截面粘扁钢加固设计";
    private const string ColumnCheck = "CALLAREL-412框架柱斜截面粘扁钢加固复核";
    private const string AngleBeam = "CALLAREL-413粘角钢受弯梁复核";
    private const string SidePlateBending = "CALLAREL-414带加强肋梁侧锚固钢板加固梁受弯承载力设计";
    private const string SidePlateShear = "CALLAREL-415梁侧锚固钢板加固四点荷载梁受剪承载力复核";
    private const string HollowSlabPlate = "CALLAREL-416圆孔板粘钢板正截面加固设计";
    private const string HollowSlabFibre = "CALLAREL-520粘纤维加固圆孔板设计";

    /// <summary>Opens the dialog, fills it, clicks 计算 and returns the result line and the brief.</summary>
    private static (string result, string brief) Calculate<T>(int keyid, string title, params (string, string)[] inputs) where T : Form, new()
    {
        var form = Ui.Open<T>(keyid, title);
        foreach (var (box, value) in inputs.Where(i => i.Item1.StartsWith("checkBox")))
            Ui.Get<CheckBox>(form, box).Checked = value == "True";
        Ui.Fill(form, inputs.Where(i => !i.Item1.StartsWith("checkBox")).ToArray());
        Ui.Click(form);
        return (Ui.Get<TextBox>(form, "textBox2").Text, Ui.Get<TextBox>(form, "textBox3").Text);
    }

    /// <summary>
    /// Runs the dialog once for each of the inputs sets. Each run must write its .OUT, its report (under
    /// the routine's title) and the preview, and its brief must hold the number that the pattern takes
    /// from the result line. Returns those numbers and the result lines.
    /// </summary>
    private static List<(double number, string result)> Runs<T>(int keyid, string title, string outName, string reportTitle, string pattern,
        params (string, string)[][] inputs) where T : Form, new()
    {
        var numbers = new List<(double, string)>();
        foreach (var set in inputs)
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<T>(keyid, title, set.Append(("textBox1", "M1")).ToArray());
                Assert.True(File.Exists(Ui.Project + outName), outName);
                Assert.Equal("M1b" + keyid + ".tex", StaticParameter.NMGA);
                Assert.Contains(reportTitle, Ui.Report(Ui.Project + StaticParameter.NMGA));
                Assert.True(Ui.PictureDrawnSince(start));
                var number = Regex.Match(result, pattern);
                Assert.True(number.Success, result);
                Assert.Contains(number.Groups[1].Value, brief);
                numbers.Add((double.Parse(number.Groups[1].Value), result));
            });
        return numbers;
    }

    /// <summary>A bad input shows an error box (Mono shows no text of it) and writes no report.</summary>
    private static void Refused<T>(int keyid, string title, params (string, string)[] inputs) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var (result, _) = Calculate<T>(keyid, title, inputs);
            Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
            Assert.Equal(StaticParameter.IDF_STRING1, result);
            Assert.Empty(Directory.GetFiles(Ui.Project));
        });
    }

    [Fact]
    public void HollowSlabPlateDesignGivesThePlateAreaFromTheMoment()
    {
        var areas = Runs<CALLAREL416>(416, HollowSlabPlate, "圆孔板粘钢板设计.OUT", "粘钢板加固圆孔板正截面受弯承载力设计", @"受拉钢板Asp=\s*([0-9.]+)",
            new[] { ("textBox14", "13") }, new[] { ("textBox14", "14") });
        Assert.True(areas[1].number > areas[0].number, string.Join(" ", areas));
    }

    /// <summary>520: the sheet area follows the fibre's strength (glass 350 against carbon 1600 MPa) and, through k_m, the layers.</summary>
    [Fact]
    public void HollowSlabFibreDesignGivesTheSheetAreaFromItsStrengthAndLayers()
    {
        var areas = Runs<CALLAREL416>(520, HollowSlabFibre, "粘纤维圆孔板设计.OUT", "粘纤维布加固圆孔板正截面受弯承载力设计", @"纤维布Af=\s*([0-9.]+)",
            new[] { ("comboBox4", "碳纤维布I级3400"), ("textBox15", "1") },
            new[] { ("comboBox4", "无碱玻璃纤维1500"), ("textBox15", "1") },
            new[] { ("comboBox4", "碳纤维布I级3400"), ("textBox15", "3") });
        Assert.True(areas[1].number > 3 * areas[0].number, string.Join(" ", areas));
        Assert.True(areas[2].number > areas[0].number, string.Join(" ", areas));
    }

    /// <summary>With a moment before strengthening, ε_sp,0 = α_sp·M0k/(Es·As·h0) as the report prints it.</summary>
    [Fact]
    public void HollowSlabInitialStrainUsesTheEffectiveDepth()
    {
        Ui.Run(() =>
        {
            Calculate<CALLAREL416>(416, HollowSlabPlate, ("textBox13", "5"));
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            var m = Regex.Match(report, @"\\epsilon_\{sp,0\}=.*\n\$=\\frac\{\s*([0-9.]+)\\times\s*([0-9.]+)\\times10\^6\}\{\s*([0-9.]+)\\times\s*([0-9.]+)\\times\s*([0-9]+)\}=\s*([0-9.]+)");
            Assert.True(m.Success, report);
            var v = m.Groups.Cast<Group>().Skip(1).Select(g => double.Parse(g.Value)).ToArray();
            Assert.Equal(100, v[4]);
            Assert.Equal(v[0] * v[1] * 1e6 / (v[2] * v[3] * v[4]), v[5], 5);
        });
    }

    [Fact]
    public void HollowSlabRefusesHolesThatLeaveNoWeb() =>
        Refused<CALLAREL416>(416, HollowSlabPlate, ("textBox10", "20"));

    [Fact]
    public void AngleBeamCheckGivesTheCapacityFromTheBars()
    {
        var moments = Runs<CALLAREL405>(413, AngleBeam, "粘角钢受弯梁复核.OUT", "粘角钢加固梁正截面受弯承载力复核", @"Mu=\s*([0-9.]+)",
            new[] { ("textBox10", "942") }, new[] { ("textBox10", "1256") });
        Assert.True(moments[1].number > moments[0].number, string.Join(" ", moments));
    }

    /// <summary>Seismic, no top angle, over 40 %: the result line carries 1.4·Mu0/γRa, as the report prints MuE.</summary>
    [Fact]
    public void AngleBeamSeismicCapKeepsTheSeismicDivision()
    {
        Ui.Run(() =>
        {
            var (result, _) = Calculate<CALLAREL405>(413, AngleBeam, ("textBox10", "402"), ("comboBox3", "L100×10"), ("checkBox1", "True"));
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            Assert.Contains("采取弯矩提高40", report);
            var mue = Regex.Match(report, @"M_\{uE\}=M_\{u0\}/\\gamma_\{Ra\}=\s*[0-9.]+/\s*[0-9.]+=\s*([0-9.]+)").Groups[1].Value;
            Assert.NotEqual("", mue);
            Assert.Contains("Mu=" + mue.PadLeft(9), result);
        });
    }

    /// <summary>Non-seismic, x capped at 0.85ξ_b·h0: ψ_sp = (0.8ε_cu·h0/x − ε_cu − ε_sp,0)/(f_sp/E_sp), without the seismic 0.8 on f_sp.</summary>
    [Fact]
    public void AngleBeamOverReinforcedCapTakesTheFullAngleStrength() =>
        Ui.Run(() =>
        {
            Calculate<CALLAREL405>(413, AngleBeam, ("textBox10", "3000"), ("textBox13", "50"), ("comboBox2", "235"), ("comboBox4", "Q460"));
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            double Num(string pattern) => double.Parse(Regex.Match(report, pattern).Groups[1].Value);
            var h0 = Num(@"h_0=h-a_\{a\}=.*=\s*([0-9.]+)mm");
            var fsp = Num(@"f_\{py\}=\s*([0-9.]+)");
            var eps0 = Num(@"\}=\s*([0-9.]+)\\times10\^\{-4\}") * 1e-4;
            var x = Num(@"属超筋梁.*=\s*([0-9.]+)mm");
            var psi = Num(@"\\psi_\{sp\}=\\frac\{0.8\\epsilon_\{cu\}h_0/x-.*=\s*([0-9.]+)\$");
            Assert.Equal((0.8 * 0.0033 * h0 / x - 0.0033 - eps0) / (fsp / 206000.0), psi, 2);
        });

    /// <summary>L250×22: i_x = 76.9 mm and z_0 = 70.0 mm, so a_a = z_0 − t = 48.0 mm; L60×8 has its own i_x and z_0.</summary>
    [Fact]
    public void AngleBeamTakesTheAngleDataFromTheTable() =>
        Ui.Run(() =>
        {
            Calculate<CALLAREL405>(413, AngleBeam, ("comboBox3", "L250×22"));
            Assert.Contains(@"i_x=76.9mm,\ z_0=70.0mm,\ a_a= 48.0mm", Ui.Report(Ui.Project + StaticParameter.NMGA));
            Calculate<CALLAREL405>(413, AngleBeam, ("comboBox3", "L60×8"));
            Assert.Contains(@"L60×8,\ $A_{p1}=902mm^2,\ i_x=18.1mm,\ z_0=17.8mm,\ a_a=  9.8mm", Ui.Report(Ui.Project + StaticParameter.NMGA));
        });

    [Fact]
    public void AngleBeamRefusesANarrowWeb() =>
        Refused<CALLAREL405>(413, AngleBeam, ("textBox4", "30"));

    [Fact]
    public void SidePlateBendingDesignGivesTheCapacityFromTheBars()
    {
        var moments = Runs<CALLAREL414>(414, SidePlateBending, "梁侧锚钢受弯设计.OUT", "约束屈曲锚固钢板侧面加固梁受弯承载力设计", @"Mu=\s*([0-9.]+)",
            new[] { ("textBox9", "1256") }, new[] { ("textBox9", "1520") });
        Assert.True(moments[1].number > moments[0].number, string.Join(" ", moments));
    }

    /// <summary>C50 takes f_c0 = 22.4 N/mm² from the design-strength table, where the C55 band starts.</summary>
    [Fact]
    public void SidePlateBendingTakesTheTableStrengthAtC50() =>
        Ui.Run(() =>
        {
            Calculate<CALLAREL414>(414, SidePlateBending, ("comboBox1", "C50"));
            Assert.Contains("f_{c0}=22.4N/mm^2", Ui.Report(Ui.Project + StaticParameter.NMGA));
        });

    [Fact]
    public void SidePlateBendingRefusesAPlateTallerThanTheBeam() =>
        Refused<CALLAREL414>(414, SidePlateBending, ("textBox13", "500"));

    [Fact]
    public void SidePlateShearCheckGivesTheCapacityFromThePlate()
    {
        var shears = Runs<CALLAREL415>(415, SidePlateShear, "梁侧锚钢受剪复核.OUT", "锚固钢板侧面加固梁受剪承载力复核", @"Vb=\s*([0-9.]+)",
            new[] { ("textBox13", "8") }, new[] { ("textBox13", "12") });
        Assert.True(shears[1].number > shears[0].number, string.Join(" ", shears));
    }

    /// <summary>The dialog's own shear span gives a converged search, not x walked down to 1 mm on NaN.</summary>
    [Fact]
    public void SidePlateShearDefaultsConverge()
    {
        Ui.Run(() =>
        {
            var (result, brief) = Calculate<CALLAREL415>(415, SidePlateShear);
            Assert.DoesNotContain("NaN", brief);
            Assert.DoesNotContain("x=   1.0mm", result);
            // A's above As makes σc negative: the strength rule's root must not give NaN.
            Assert.DoesNotContain("NaN", Calculate<CALLAREL415>(415, SidePlateShear, ("textBox10", "1600")).brief);
        });
    }

    [Fact]
    public void SidePlateShearRefusesALoadInsideTheSupport() =>
        Refused<CALLAREL415>(415, SidePlateShear, ("textBox7", "100"));

    /// <summary>
    /// 411: Vc0 = 1.75/(3+1)×1.43×400×460 + 270×100.6/200×460 + 0.07×800000 = 233.59 kN (C30, HPB300 2φ8@200);
    /// V = 450 kN needs (V − Vc0)/(ψ fsp h) = 216410/(1.0×215×500) = 2.013 mm, so s ≤ 2×4×60/2.013 = 238.4 mm,
    /// and a larger shear a closer spacing. A shear the column carries needs no hoops; one above the section limit cannot have them.
    /// </summary>
    [Fact]
    public void ColumnHoopDesignGivesTheSpacingFromTheShear()
    {
        var spacings = Runs<CALLAREL411>(411, ColumnDesign, "柱斜截面粘钢设计.OUT", "框架柱斜截面粘扁钢加固设计", @"扁钢箍间距s≤\s*([0-9.]+)",
            new[] { ("textBox9", "450") }, new[] { ("textBox9", "550") });
        Assert.Equal(238.4, spacings[0].number, 1);
        Assert.True(spacings[1].number < spacings[0].number, string.Join(" ", spacings));
        Ui.Run(() =>
        {
            var (result, _) = Calculate<CALLAREL411>(411, ColumnDesign, ("textBox9", "200"));
            Assert.Equal("Vc0=   233.59kN≥V=   200.00kN,不必加固！", result);
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            Assert.Contains("GB50010-2010式6.3.12", report);
            Assert.Contains(@"\frac{ 3000}{2\times   460}= 3.26", report);
            Assert.Contains(@"\frac{  100.6}{ 200}", report);
        });
        // Above [V] = 0.25×13.8×400×460 = 634.8 kN no hoop helps.
        Ui.Run(() => Assert.Equal("V=   700.00kN>[V]=   634.80kN,截面尺寸不满足要求！", Calculate<CALLAREL411>(411, ColumnDesign, ("textBox9", "700")).result));
    }

    /// <summary>412: hoops at 200 mm carry the 450 kN shear (233.59 + 215×2×4×60×500/200 = 491.59 kN), at 300 mm they do not.</summary>
    [Fact]
    public void ColumnHoopCheckComparesTheCapacityWithTheShear()
    {
        var capacities = Runs<CALLAREL411>(412, ColumnCheck, "柱斜截面粘钢复核.OUT", "框架柱斜截面粘扁钢加固复核", @"Vu=\s*([0-9.]+)",
            new[] { ("textBox14", "200") }, new[] { ("textBox14", "300") });
        Assert.Equal(new[] { 491.59, 405.59 }, capacities.Select(c => c.number));
        Assert.EndsWith(",满足要求", capacities[0].result);
        Assert.EndsWith(",不满足要求", capacities[1].result);
    }

    [Fact]
    public void ColumnHoopCheckRefusesASpacingWithinTheHoopWidth() =>
        Refused<CALLAREL411>(412, ColumnCheck, ("textBox14", "50"));
}
