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
        File.AppendAllText("/tmp/g2.log", keyid + ": " + result + "\n");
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

    [Fact]
    public void Design201SizesThePlateFromTheMoment()
    {
        // The second member carries Mk1 = 200 kN·m before bonding: the plate lags behind and works
        // below f_sp, so it needs more area (and not 0).
        var areas = new List<double>();
        foreach (var mk1 in new[] { "100", "200" })
            Ui.Run(() =>
            {
                var result = Calculate<RALLAREN201>(201, "RALLAREN-201粘钢板受弯梁设计", "粘钢板受弯梁设计", ("textBox13", mk1), ("textBox14", "600"));
                areas.Add(Number(result, @"Asp=\s*([0-9.]+)mm"));
            });
        Assert.True(areas[0] > 0 && areas[1] > areas[0], string.Join(",", areas));
    }

    [Fact]
    public void Check202GivesMoreCapacityForMorePlate()
    {
        var moments = new List<double>();
        foreach (var asp in new[] { "800", "1200" })
            Ui.Run(() =>
            {
                var form = Ui.Open<RALLAREN201>(202, "RALLAREN-202粘钢板受弯梁复核");
                Assert.False(Ui.Get<TextBox>(form, "textBox14").Visible);
                form.Dispose();
                var result = Calculate<RALLAREN201>(202, "RALLAREN-202粘钢板受弯梁复核", "粘钢板受弯梁复核", ("textBox15", asp));
                moments.Add(Number(result, @"Mu=\s*([0-9.]+)kN"));
            });
        Assert.True(moments[1] > moments[0], string.Join(",", moments));
    }

    [Fact]
    public void Check203ComparesTheShearCapacity()
    {
        var results = new List<string>();
        foreach (var vd0 in new[] { "400", "560" })
            Ui.Run(() => results.Add(Calculate<RALLAREN203>(203, "RALLAREN-203简支梁端斜截面粘贴钢板法加固复核", "粘钢板梁受剪复核", ("textBox19", vd0))));
        // Vu does not depend on Vd,0; the shear at the section does, and the sign follows the comparison.
        Assert.Equal(Number(results[0], @"Vu=\s*([0-9.]+)kN"), Number(results[1], @"Vu=\s*([0-9.]+)kN"));
        Assert.Contains("kN≥梁端", results[0]);
        Assert.Contains("kN＜梁端", results[1]);
    }

    [Fact]
    public void Dialog203RejectsAZeroStrapSpacing() =>
        Ui.Run(() => Rejects<RALLAREN203>(203, "RALLAREN-203简支梁端斜截面粘贴钢板法加固复核", "粘钢板梁受剪复核", ("textBox17", "0")));

    [Fact]
    public void Dialog201RejectsANarrowBeam() =>
        Ui.Run(() => Rejects<RALLAREN201>(201, "RALLAREN-201粘钢板受弯梁设计", "粘钢板受弯梁设计", ("textBox4", "40")));

    [Fact]
    public void Check204ThroughItsDialog()
    {
        var capacities = new List<double>();
        foreach (var md in new[] { "600", "700" })
            Ui.Run(() =>
            {
                var result = Calculate<RALLAREN204>(204, "RALLAREN-204粘贴钢板加固偏心受压构件复核", "粘钢板偏压柱复核", ("textBox16", "1200"), ("textBox17", md));
                Assert.StartsWith("大偏心受压", result);
                capacities.Add(Number(result, @"Nu=\s*([0-9.]+)kN"));
            });
        Assert.True(capacities[1] < capacities[0], string.Join(",", capacities));
    }

    [Fact]
    public void Dialog204RejectsAZeroAxialForce() =>
        Ui.Run(() => Rejects<RALLAREN204>(204, "RALLAREN-204粘贴钢板加固偏心受压构件复核", "粘钢板偏压柱复核", ("textBox16", "0")));

    [Fact]
    public void Design205SizesThePlateForTheTension()
    {
        var areas = new List<double>();
        foreach (var nd2 in new[] { "600", "700" })
            Ui.Run(() =>
            {
                var form = Ui.Open<RALLAREN205>(205, "RALLAREN-205轴心受拉构件承载力设计");
                Assert.False(Ui.Get<TextBox>(form, "textBox7").Visible);
                form.Dispose();
                var result = Calculate<RALLAREN205>(205, "RALLAREN-205轴心受拉构件承载力设计", "粘钢板轴拉柱设计", ("textBox9", nd2));
                areas.Add(Number(result, @"Asp=\s*([0-9.]+)mm"));
            });
        Assert.True(areas[0] > 0 && areas[1] > areas[0], string.Join(",", areas));
    }

    [Fact]
    public void Check206ComparesTheCapacityWithTheTension()
    {
        var capacities = new List<double>();
        foreach (var asp in new[] { "1000", "1500" })
            Ui.Run(() =>
            {
                var result = Calculate<RALLAREN205>(206, "RALLAREN-206轴心受拉构件承载力复核", "粘钢板轴拉柱复核", ("textBox7", asp));
                capacities.Add(Number(result, @"Nu=\s*([0-9.]+)kN"));
            });
        Assert.True(capacities[1] > capacities[0], string.Join(",", capacities));
    }

    [Fact]
    public void Dialog205RejectsNoBars() =>
        Ui.Run(() => Rejects<RALLAREN205>(206, "RALLAREN-206轴心受拉构件承载力复核", "粘钢板轴拉柱复核", ("textBox6", "0")));

    [Fact]
    public void Check207ThroughItsDialog()
    {
        var capacities = new List<double>();
        foreach (var md2 in new[] { "200", "260" })
            Ui.Run(() =>
            {
                var result = Calculate<RALLAREN207>(207, "RALLAREN-207 偏心受拉构件承载力复核", "粘钢板偏拉柱复核", ("textBox17", md2));
                Assert.StartsWith("大偏心受拉", result);
                capacities.Add(Number(result, @"Nu=\s*([0-9.]+)kN"));
            });
        Assert.True(capacities[1] < capacities[0], string.Join(",", capacities));
    }

    [Fact]
    public void Dialog207RejectsAZeroFirstStageTension() =>
        Ui.Run(() => Rejects<RALLAREN207>(207, "RALLAREN-207 偏心受拉构件承载力复核", "粘钢板偏拉柱复核", ("textBox14", "0")));

    [Fact]
    public void Check208CombinesTheStageMoments()
    {
        var results = new List<string>();
        foreach (var mq in new[] { "300", "1000" })
            Ui.Run(() => results.Add(Calculate<RALLAREN208>(208, "RALLAREN-208预应力梁顶加高梁底粘钢板提高受弯承载力复核", "PC梁增高粘钢复核", ("textBox22", mq))));
        // γ0·Md = 1.3(MG1+MG2)+1.5Mq = 1750 and 2800 kN·m.
        Assert.Contains("Mu≥γ0×Md= 1750.0kN·m", results[0]);
        Assert.Contains("Mu＜γ0×Md=  1.0× 2800.0= 2800.0kN·m", results[1]);
    }

    [Fact]
    public void Dialog208RejectsNoTendons() =>
        Ui.Run(() => Rejects<RALLAREN208>(208, "RALLAREN-208预应力梁顶加高梁底粘钢板提高受弯承载力复核", "PC梁增高粘钢复核", ("textBox17", "0")));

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
            var nu = Number(result, @"Nu=\s*([0-9.]+)kN");
            Assert.Equal(pass, nu >= nd);
            Assert.Contains(pass ? "≥γ0×Nd" : "<γ0×Nd", result);
            var report = Ui.Report("temp9.tex");
            Assert.Contains("粘钢板偏压柱复核", report);
            Assert.EndsWith("\\end{document}", report.TrimEnd());
            if (branch.EndsWith("偏心受压"))
            {
                Assert.Contains("2、加固后承载力复核", report);
                Assert.Contains(string.Format("{0,9:F2}kN", nu), report);
            }
        });
    }
}
