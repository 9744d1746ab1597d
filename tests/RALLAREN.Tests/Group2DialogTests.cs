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

    /// <summary>Two members that differ in one input, each in a fresh folder; returns both result lines.</summary>
    private static string[] Twice<T>(int keyid, string title, string outName, string box, string[] values, params (string, string)[] inputs) where T : Form, new()
    {
        var results = new List<string>();
        foreach (var value in values)
            Ui.Run(() => results.Add(Calculate<T>(keyid, title, outName, inputs.Concat(new[] { (box, value) }).ToArray())));
        return results.ToArray();
    }

    /// <summary>An input the KEYID does not use is hidden.</summary>
    private static void Hidden<T>(int keyid, string title, string box) where T : Form, new() =>
        Ui.Run(() => Assert.False(Ui.Get<TextBox>(Ui.Open<T>(keyid, title), box).Visible));

    private const string Asp = @"Asp=\s*([0-9.]+)mm", Nu = @"Nu=\s*([0-9.]+)kN";
    private const string T201 = "RALLAREN-201粘钢板受弯梁设计", T202 = "RALLAREN-202粘钢板受弯梁复核", T203 = "RALLAREN-203简支梁端斜截面粘贴钢板法加固复核",
        T204 = "RALLAREN-204粘贴钢板加固偏心受压构件复核", T205 = "RALLAREN-205轴心受拉构件承载力设计", T206 = "RALLAREN-206轴心受拉构件承载力复核",
        T207 = "RALLAREN-207 偏心受拉构件承载力复核", T208 = "RALLAREN-208预应力梁顶加高梁底粘钢板提高受弯承载力复核";

    [Fact]
    public void Design201SizesThePlateFromTheMoment()
    {
        // The second member carries Mk1 = 200 kN·m before bonding: the plate lags behind and works
        // below f_sp, so it needs more area (and not 0).
        var r = Twice<RALLAREN201>(201, T201, "粘钢板受弯梁设计", "textBox13", new[] { "100", "200" }, ("textBox14", "600"));
        Assert.True(Number(r[0], Asp) > 0 && Number(r[1], Asp) > Number(r[0], Asp), string.Join(" | ", r));
    }

    [Fact]
    public void Check202GivesMoreCapacityForMorePlate()
    {
        Hidden<RALLAREN201>(202, T202, "textBox14");
        var r = Twice<RALLAREN201>(202, T202, "粘钢板受弯梁复核", "textBox15", new[] { "800", "1200" });
        Assert.True(Number(r[1], @"Mu=\s*([0-9.]+)kN") > Number(r[0], @"Mu=\s*([0-9.]+)kN"), string.Join(" | ", r));
        // An x1 within the flange cracks a b'f-wide rectangle: x1 = √(10² + 11200) − 10 = 96.30 mm.
        Ui.Run(() =>
        {
            Calculate<RALLAREN201>(202, T202, "粘钢板受弯梁复核", ("textBox6", "1000"), ("textBox7", "150"));
            Assert.Contains("x1=√{(A_1)^2+B_1}-A_1=   96.30mm", File.ReadAllText("text8.tex"));
        });
        // An elastic plate with x = 171.7 mm below 2a' takes moments about the compression bars (6.2.2-8):
        // Mu = 330×2500×(360-100) + 206000×0.0014558×500×(400-100) = 259.5 kN·m.
        Ui.Run(() => Assert.Equal(259.5, Number(Calculate<RALLAREN201>(202, T202, "粘钢板受弯梁复核", ("textBox5", "400"), ("textBox9", "100"),
            ("comboBox3", "Q420"), ("textBox10", "2500"), ("textBox11", "800"), ("textBox13", "180"), ("textBox15", "500")), @"Mu=\s*([0-9.]+)kN")));
    }

    [Fact]
    public void Check203ComparesTheShearCapacity()
    {
        // Vu does not depend on Vd,0; the shear at the section does, and the sign follows the comparison.
        var r = Twice<RALLAREN203>(203, T203, "粘钢板梁受剪复核", "textBox19", new[] { "400", "560" });
        Assert.Equal(Number(r[0], @"Vu=\s*([0-9.]+)kN"), Number(r[1], @"Vu=\s*([0-9.]+)kN"));
        Assert.Contains("kN≥梁端", r[0]);
        Assert.Contains("kN＜梁端", r[1]);
    }

    [Fact]
    public void Check204ThroughItsDialog()
    {
        var r = Twice<RALLAREN204>(204, T204, "粘钢板偏压柱复核", "textBox17", new[] { "600", "700" }, ("textBox16", "1200"));
        Assert.All(r, x => Assert.StartsWith("大偏心受压", x));
        Assert.True(Number(r[1], Nu) < Number(r[0], Nu), string.Join(" | ", r));
    }

    [Fact]
    public void Design205SizesThePlateForTheTension()
    {
        Hidden<RALLAREN205>(205, T205, "textBox7");
        var r = Twice<RALLAREN205>(205, T205, "粘钢板轴拉柱设计", "textBox9", new[] { "600", "700" });
        Assert.True(Number(r[0], Asp) > 0 && Number(r[1], Asp) > Number(r[0], Asp), string.Join(" | ", r));
    }

    [Fact]
    public void Check206ComparesTheCapacityWithTheTension()
    {
        var r = Twice<RALLAREN205>(206, T206, "粘钢板轴拉柱复核", "textBox7", new[] { "1000", "1500" });
        Assert.True(Number(r[1], Nu) > Number(r[0], Nu), string.Join(" | ", r));
    }

    [Fact]
    public void Check207ThroughItsDialog()
    {
        // Defaults: σpb is capped at f_sp and x solves again to −105.6 mm < 2at, so the concrete term
        // drops: Nu = 330×1500 + 190×3000 − 330×1000 − 190×3000 = 165 kN < γ0·Nd2 = 400 kN.
        Ui.Run(() =>
        {
            Assert.Equal("大偏心受拉,Nu<γ0×Nd2, 不满足承载力要求。", Calculate<RALLAREN207>(207, T207, "粘钢板偏拉柱复核"));
            Assert.Contains("Nu=Fsd×Ab+σpb×Apb-Fcd×b×x-F'sd×At-F'sp×Apt=    165.0kN", File.ReadAllText("text8.tex"));
        });
        // A 4×100 top plate and Md2 = 400 kN·m: x solves again, with f_sp on the top plate, to 95.8 mm ≥ 2at.
        Ui.Run(() => Assert.Equal("大偏心受拉,Nu=  130.12kN≥γ0×Nd2满足要求。", Calculate<RALLAREN207>(207, T207, "粘钢板偏拉柱复核",
            ("textBox10", "4"), ("textBox11", "100"), ("textBox16", "100"), ("textBox17", "400"))));
    }

    [Fact]
    public void Check208CombinesTheStageMoments()
    {
        // γ0·Md = 1.3(MG1+MG2)+1.5Mq = 1750 and 2800 kN·m.
        var r = Twice<RALLAREN208>(208, T208, "PC梁增高粘钢复核", "textBox22", new[] { "300", "1000" });
        Assert.Contains("Mu≥γ0×Md= 1750.0kN·m", r[0]);
        Assert.Contains("Mu＜γ0×Md=  1.0× 2800.0= 2800.0kN·m", r[1]);
    }

    [Fact]
    public void Check208TakesTheMG2LeverArmFromTheTransformedCentroid()
    {
        // σp1 = −1100 − 6.00×(800e6×480.0/41.30e9 + 200e6×(591.0−120)/44.17e9) = −1168.58 MPa.
        Ui.Run(() =>
        {
            Calculate<RALLAREN208>(208, T208, "PC梁增高粘钢复核");
            Assert.Contains("= -1168.58MPa", Ui.Report(Ui.Project + StaticParameter.NMGA));
        });
    }

    [Fact]
    public void Check208NamesEveryFailedStressCheckWhenMuSuffices()
    {
        // A C20 beam: σ'c = 7.8 > 6.7 MPa and σp = 1271.4 > 1209.0 MPa both fail while Mu ≥ γ0·Md.
        Ui.Run(() => Assert.Equal("σ'c，σp不满足要求！Mu≥γ0×Md= 2800.0kN·m，满足要求。", Calculate<RALLAREN208>(208, T208, "PC梁增高粘钢复核",
            ("comboBox1", "C20"), ("textBox15", "20"), ("comboBox5", "Q420"), ("textBox22", "1000"))));
    }

    /// <summary>One harmless mistake per dialog: the error shows and nothing is written.</summary>
    [Theory]
    [InlineData(201, "textBox4", "40")]     // b below 50 mm
    [InlineData(203, "textBox17", "0")]     // strap spacing 0
    [InlineData(204, "textBox16", "0")]     // no axial force
    [InlineData(206, "textBox6", "0")]      // no bars
    [InlineData(207, "textBox14", "0")]     // no first-stage tension
    [InlineData(208, "textBox17", "0")]     // no tendons
    public void DialogRejectsABadInput(int keyid, string box, string value)
    {
        Ui.Run(() =>
        {
            switch (keyid)
            {
                case 201: Rejects<RALLAREN201>(keyid, T201, "粘钢板受弯梁设计", (box, value)); break;
                case 203: Rejects<RALLAREN203>(keyid, T203, "粘钢板梁受剪复核", (box, value)); break;
                case 204: Rejects<RALLAREN204>(keyid, T204, "粘钢板偏压柱复核", (box, value)); break;
                case 206: Rejects<RALLAREN205>(keyid, T206, "粘钢板轴拉柱复核", (box, value)); break;
                case 207: Rejects<RALLAREN207>(keyid, T207, "粘钢板偏拉柱复核", (box, value)); break;
                default: Rejects<RALLAREN208>(keyid, T208, "PC梁增高粘钢复核", (box, value)); break;
            }
        });
    }

    /// <summary>
    /// SDBC0204's branches for a 400×600 C30 column, HRB400 bars 1500/1500 mm², Q235 plates
    /// 10×300 on both sides, l0 = 4000, Md1 = 100: the original section passes or fails, then
    /// the plated section is large- or small-eccentric and passes or fails against γ0·Nd.
    /// </summary>
    [Theory]
    [InlineData(1200, 600, "大偏心受压", true)]
    [InlineData(1500, 700, "大偏心受压", false)]
    [InlineData(3000, 300, "小偏心受压", true)]
    [InlineData(3000, 450, "小偏心受压", false)]
    [InlineData(800, 400, "原构件", true)]
    [InlineData(4000, 200, "平面外", false)]
    public void Sdbc0204Branches(double nd, double md, string branch, bool pass)
    {
        Ui.Run(() =>
        {
            StaticParameter.KEYID = 204;
            StaticParameter.NMGA = "Z1b204.tex";
            Sdbc0204.SDBC0204("Z1", 40, 40, 400, 600, 30, 400, 1, 10, 10, 300, 300, 4000, 1.0, 1500, 1500, 100, nd, md);
            var result = StaticParameter.TXT;
            Assert.StartsWith(branch, result);
            var nu = Number(result, Nu);
            Assert.Equal(pass, nu >= nd);
            Assert.Contains(pass ? "≥γ0×Nd" : "<γ0×Nd", result);
            var report = Ui.Report("temp9.tex");
            Assert.Contains("粘钢板偏压柱复核", report);
            Assert.Contains(@"\xi_b=0.530", report); // HRB400 with C30, JTG 3362 table 5.2.1
            Assert.EndsWith("\\end{document}", report.TrimEnd());
            if (branch.EndsWith("偏心受压"))
            {
                Assert.Contains("2、加固后承载力复核", report);
                Assert.Contains(string.Format("{0,9:F2}kN", nu), report);
            }
        });
    }
}
