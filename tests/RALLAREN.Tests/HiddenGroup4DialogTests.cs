using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

/// <summary>Dialogs of the hidden items 411–416 and 520, reached as their MainForm handlers reach them.</summary>
public class HiddenGroup4DialogTests
{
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

    /// <summary>Checks the written files of a calculation and returns the report.</summary>
    private static string Written(string name, string keyid, string outName, DateTime start)
    {
        Assert.True(File.Exists(Ui.Project + outName), outName);
        Assert.Equal(name + "b" + keyid + ".tex", StaticParameter.NMGA);
        Assert.True(File.Exists(Ui.Project + StaticParameter.NMGA));
        Assert.True(Ui.PictureDrawnSince(start));
        return Ui.Report(Ui.Project + StaticParameter.NMGA);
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

    private static double Number(string text, string pattern) =>
        double.Parse(Regex.Match(text, pattern).Groups[1].Value);

    [Fact]
    public void HollowSlabPlateDesignGivesThePlateAreaFromTheMoment()
    {
        var areas = new List<double>();
        foreach (var moment in new[] { "13", "14" })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL416>(416, "CALLAREL-416圆孔板粘钢板正截面加固设计", ("textBox1", "KB1"), ("textBox14", moment));
                Assert.Contains("受拉钢板Asp=", result);
                Assert.Contains("受拉钢板Asp=", brief);
                Written("KB1", "416", "圆孔板粘钢板设计.OUT", start);
                areas.Add(Number(result, @"Asp=\s*([0-9.]+)"));
            });
        Assert.True(areas[1] > areas[0], string.Join(" ", areas));
    }

    [Fact]
    public void HollowSlabFibreDesignGivesTheSheetAreaFromItsStrengthAndLayers()
    {
        var areas = new List<double>();
        foreach (var (grade, layers) in new[] { ("碳纤维布I级3400", "1"), ("无碱玻璃纤维1500", "1"), ("碳纤维布I级3400", "3") })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL416>(520, "CALLAREL-520粘纤维加固圆孔板设计", ("textBox1", "KB2"), ("textBox14", "14"), ("comboBox4", grade), ("textBox15", layers));
                Assert.Contains("纤维布Af=", result);
                Assert.Contains("Af=Afe/km=", brief);
                var report = Written("KB2", "520", "粘纤维圆孔板设计.OUT", start);
                Assert.Contains("粘纤维布加固圆孔板正截面受弯承载力设计", report);
                Assert.Contains("(10.2.5)", report);
                areas.Add(Number(result, @"Af=\s*([0-9.]+)"));
            });
        // Glass (f_f = 350) needs more sheet than carbon (f_f = 1600); three layers cut k_m, so more area.
        Assert.True(areas[1] > 3 * areas[0], string.Join(" ", areas));
        Assert.True(areas[2] > areas[0], string.Join(" ", areas));
    }

    [Fact]
    public void HollowSlabRefusesHolesThatLeaveNoWeb() =>
        Refused<CALLAREL416>(416, "CALLAREL-416圆孔板粘钢板正截面加固设计", ("textBox10", "20"));

    [Fact]
    public void AngleBeamCheckGivesTheCapacityFromTheBars()
    {
        var moments = new List<double>();
        foreach (var bars in new[] { "942", "1256" })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL405>(413, "CALLAREL-413粘角钢受弯梁复核", ("textBox1", "L1"), ("textBox10", bars));
                Assert.Contains("Lsp≥", result);
                var report = Written("L1", "413", "粘角钢受弯梁复核.OUT", start);
                Assert.Contains("粘角钢加固梁正截面受弯承载力复核", report);
                moments.Add(Number(result, @"Mu=\s*([0-9.]+)"));
                Assert.Contains(moments.Last().ToString("F2"), brief);
            });
        Assert.True(moments[1] > moments[0], string.Join(" ", moments));
    }

    /// <summary>Seismic, no top angle, over 40 %: the result line carries 1.4·Mu0/γRa, as the report prints MuE.</summary>
    [Fact]
    public void AngleBeamSeismicCapKeepsTheSeismicDivision()
    {
        Ui.Run(() =>
        {
            var (result, _) = Calculate<CALLAREL405>(413, "CALLAREL-413粘角钢受弯梁复核", ("textBox10", "402"), ("comboBox3", "L100×10"), ("checkBox1", "True"));
            var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
            Assert.Contains("采取弯矩提高40", report);
            var mue = Regex.Match(report, @"M_\{uE\}=M_\{u0\}/\\gamma_\{Ra\}=\s*[0-9.]+/\s*[0-9.]+=\s*([0-9.]+)").Groups[1].Value;
            Assert.NotEqual("", mue);
            Assert.Contains("Mu=" + mue.PadLeft(9), result);
        });
    }

    [Fact]
    public void AngleBeamRefusesANarrowWeb() =>
        Refused<CALLAREL405>(413, "CALLAREL-413粘角钢受弯梁复核", ("textBox4", "30"));

    [Fact]
    public void SidePlateBendingDesignGivesTheCapacityFromTheBars()
    {
        var moments = new List<double>();
        foreach (var bars in new[] { "1256", "1520" })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL414>(414, "CALLAREL-414带加强肋梁侧锚固钢板加固梁受弯承载力设计", ("textBox1", "L2"), ("textBox9", bars));
                var report = Written("L2", "414", "梁侧锚钢受弯设计.OUT", start);
                Assert.Contains("约束屈曲锚固钢板侧面加固梁受弯承载力设计", report);
                moments.Add(Number(result, @"Mu=\s*([0-9.]+)"));
                Assert.Contains(moments.Last().ToString("F2"), brief);
            });
        Assert.True(moments[1] > moments[0], string.Join(" ", moments));
    }

    [Fact]
    public void SidePlateBendingRefusesAPlateTallerThanTheBeam() =>
        Refused<CALLAREL414>(414, "CALLAREL-414带加强肋梁侧锚固钢板加固梁受弯承载力设计", ("textBox13", "500"));

    [Fact]
    public void SidePlateShearCheckGivesTheCapacityFromThePlate()
    {
        var shears = new List<double>();
        foreach (var plate in new[] { "8", "12" })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL415>(415, "CALLAREL-415梁侧锚固钢板加固四点荷载梁受剪承载力复核", ("textBox1", "L3"), ("textBox13", plate));
                var report = Written("L3", "415", "梁侧锚钢受剪复核.OUT", start);
                Assert.Contains("锚固钢板侧面加固梁受剪承载力复核", report);
                shears.Add(Number(result, @"Vb=\s*([0-9.]+)"));
                Assert.Contains(shears.Last().ToString("F2"), brief);
            });
        Assert.True(shears[1] > shears[0], string.Join(" ", shears));
    }

    [Fact]
    public void SidePlateShearRefusesALoadInsideTheSupport() =>
        Refused<CALLAREL415>(415, "CALLAREL-415梁侧锚固钢板加固四点荷载梁受剪承载力复核", ("textBox7", "100"));

    private const string ColumnDesign = "CALLAREL-411框架柱斜截面粘扁钢加固设计";
    private const string ColumnCheck = "CALLAREL-412框架柱斜截面粘扁钢加固复核";

    /// <summary>411: the hoop spacing tightens as the design shear grows; a shear the column carries needs no hoops.</summary>
    [Fact]
    public void ColumnHoopDesignGivesTheSpacingFromTheShear()
    {
        var spacings = new List<double>();
        foreach (var shear in new[] { "450", "550" })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL411>(411, ColumnDesign, ("textBox1", "Z1"), ("textBox9", shear));
                var report = Written("Z1", "411", "柱斜截面粘钢设计.OUT", start);
                Assert.Contains("框架柱斜截面粘扁钢加固设计", report);
                Assert.Contains("GB50010-2010式6.3.12", report);
                // Vc0 = 1.75/(3+1)×1.43×400×460 + 270×100.6/200×460 + 0.07×800000 = 233.6 kN (C30, HPB300 2φ8@200).
                Assert.StartsWith("Vc0=  233.59kN", result);
                spacings.Add(Number(result, @"s≤\s*([0-9.]+)"));
                Assert.Contains(spacings.Last().ToString("F1"), brief);
            });
        // (V − Vc0)/(ψ fsp h) = 216410/(1.0×215×500) = 2.013 mm, s = 2×4×60/2.013 = 238.4 mm.
        Assert.Equal(238.4, spacings[0], 1);
        Assert.True(spacings[1] < spacings[0], string.Join(" ", spacings));
        Ui.Run(() => Assert.Contains("不必加固", Calculate<CALLAREL411>(411, ColumnDesign, ("textBox9", "200")).result));
    }

    /// <summary>412: hoops at 200 mm carry the 450 kN shear (233.59 + 215×2×4×60×500/200 = 491.59 kN), at 300 mm they do not.</summary>
    [Fact]
    public void ColumnHoopCheckComparesTheCapacityWithTheShear()
    {
        foreach (var (spacing, verdict, capacity) in new[] { ("200", "满足要求", "491.59"), ("300", "不满足要求", "405.59") })
            Ui.Run(() =>
            {
                var start = DateTime.UtcNow;
                var (result, brief) = Calculate<CALLAREL411>(412, ColumnCheck, ("textBox1", "Z2"), ("textBox14", spacing));
                Written("Z2", "412", "柱斜截面粘钢复核.OUT", start);
                Assert.EndsWith("," + verdict, result);
                Assert.Contains("Vu=   " + capacity, result);
                Assert.Contains(capacity, brief);
            });
    }

    [Fact]
    public void ColumnHoopCheckRefusesASpacingWithinTheHoopWidth() =>
        Refused<CALLAREL411>(412, ColumnCheck, ("textBox14", "50"));
}
