using RalreLor;

namespace RALLAREN.Tests;

/// <summary>Anchor dialogs 601 to 607 and their group-a twins 1001 to 1007.</summary>
public class AnchorDialogTests
{
    /// <summary>
    /// Opens the dialog as its handler does, fills it, clicks 计算 and checks that the brief, the
    /// .OUT file, the report PATHL + NMGA and bar1.jpg were written. Returns the result line.
    /// </summary>
    private static string Compute<T>(int keyid, string title, string outName, params (string, string)[] inputs) where T : Form, new()
    {
        var start = DateTime.UtcNow;
        var form = Ui.Open<T>(keyid, title);
        Ui.Fill(form, inputs);
        Ui.Click(form);
        var result = Ui.Get<TextBox>(form, "textBox2").Text;
        Assert.Equal(File.ReadAllText("text8.tex"), Ui.Get<TextBox>(form, "textBox3").Text);
        Assert.Equal(File.ReadAllText("text8.tex"), File.ReadAllText(Ui.Project + outName));
        var report = Ui.Report(Ui.Project + StaticParameter.NMGA);
        Assert.Contains("\\end{document}", report);
        // A format item closed by "}}}" prints its format ("F2") instead of the number.
        Assert.DoesNotMatch(@"[{(]\s*F\d", report);
        Assert.True(Ui.PictureDrawnSince(start), "bar1.jpg");
        form.Dispose();
        return result;
    }

    /// <summary>A harmless mistake: the message shows, the result line says so, no report is written.</summary>
    private static void Rejects<T>(int keyid, params (string, string)[] inputs) where T : Form, new()
    {
        string Files() => string.Join("|", Directory.GetFiles(Ui.Project).Select(f => f + File.GetLastWriteTimeUtc(f).Ticks));
        var before = Files();
        var form = Ui.Open<T>(keyid);
        Ui.Fill(form, inputs);
        Ui.Click(form);
        // Under Mono the helper sees the box title, not its text.
        Assert.Contains(Ui.Messages, m => m.StartsWith("错误！"));
        Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox2").Text);
        Assert.Equal(before, Files());
    }

    [Fact]
    public void TensionDialogComputesTheConeCapacity()
    {
        Ui.Run(() =>
        {
            // C30, one HDA anchor far from the edges: 2.8×0.9×0.95×√30×hef^1.5.
            var r100 = Compute<RALLAREN601>(601, "RALLAREN-601锚栓受拉承载力计算", "锚栓受拉抗力计算.OUT");
            Assert.Contains("Nct=  13.11kN", r100);
            var r120 = Compute<RALLAREN601>(601, "RALLAREN-601锚栓受拉承载力计算", "锚栓受拉抗力计算.OUT", ("textBox10", "120"));
            Assert.Contains("Nct=  17.24kN", r120);
            Assert.Contains("AcN=ScrN^2=", File.ReadAllText("text8.tex"));
            Rejects<RALLAREN601>(601, ("textBox11", "0"));
        });
    }

    /// <summary>602: steel governs far from the edge, the concrete edge near it (also at a corner), pry-out at a shallow depth.</summary>
    [Fact]
    public void ShearWithoutLeverArmTakesTheGoverningFailureMode()
    {
        Ui.Run(() =>
        {
            const string title = "RALLAREN-602 无杠杆臂锚栓受剪承载力计算";
            var steel = Compute<RALLAREN601>(602, title, "锚栓受剪抗力计算.OUT");
            Assert.Equal("锚栓钢材破坏控制Vu=  15.17kN,V=  10.00kN满足要求", steel);
            var edge = Compute<RALLAREN601>(602, title, "锚栓受剪抗力计算.OUT", ("textBox7", "60"));
            Assert.Equal("混凝土边缘破坏控制Vu=   2.43kN,V=  10.00kN不满足要求", edge);
            var pry = Compute<RALLAREN601>(602, title, "锚栓受剪抗力计算.OUT", ("textBox10", "50"), ("textBox12", "4.0"));
            Assert.Equal("混凝土剪撬破坏控制Vu=   4.64kN,V=   4.00kN满足要求", pry);
            Assert.Contains("Vcp=k×Nct=", File.ReadAllText("text8.tex"));
            // Near the left and the lower edge the cone area is still (100+150)², so pry-out keeps its capacity.
            var corner = Compute<RALLAREN601>(602, title, "锚栓受剪抗力计算.OUT", ("textBox6", "100"), ("textBox7", "100"));
            Assert.Equal("混凝土边缘破坏控制Vu=   3.91kN,V=  10.00kN不满足要求", corner);
            Assert.Contains("AcN=(c2+s1+cr)(c1+s2+cu)=  250.0×  250.0=     62500mm^2", File.ReadAllText("text8.tex"));
            Rejects<RALLAREN601>(602, ("textBox7", "0"));
        });
    }

    /// <summary>603: the lever-arm bending of the bolt governs and drops with the tension in it.</summary>
    [Fact]
    public void ShearWithLeverArmReducesTheSteelResistance()
    {
        Ui.Run(() =>
        {
            const string title = "RALLAREN-603 有杠杆臂锚栓受剪承载力计算";
            var free = Compute<RALLAREN601>(603, title, "有杠杆臂锚栓受剪.OUT", ("textBox12", "0.5"));
            Assert.Equal("锚栓钢材破坏控制Vu=   0.81kN,V=   0.50kN满足要求", free);
            var pulled = Compute<RALLAREN601>(603, title, "有杠杆臂锚栓受剪.OUT", ("textBox12", "0.5"), ("textBox15", "10.0"));
            Assert.Equal("锚栓钢材破坏控制Vu=   0.50kN,V=   0.50kN满足要求", pulled);
            Assert.Contains("(16.2.3-2)", Ui.Report(Ui.Project + StaticParameter.NMGA));
            Rejects<RALLAREN601>(603, ("textBox14", "0"));
        });
    }

    [Fact]
    public void TensionShearCheckComparesTheInteraction()
    {
        Ui.Run(() =>
        {
            const string title = "CALLAREL-604  锚栓受拉、剪复合作用承载力验算";
            // βN = βV = 0.5 at α = 1.5 gives 2×0.5^1.5; N = Nc makes βN = 1.
            Assert.Equal("(βn)^α+(βv)^α=  0.707满足。", Compute<RALLAREN604>(604, title, "锚栓拉剪受力验算.OUT"));
            Assert.Equal("(βn)^α+(βv)^α=  1.354不满足！", Compute<RALLAREN604>(604, title, "锚栓拉剪受力验算.OUT", ("textBox4", "20.00")));
            Rejects<RALLAREN604>(604, ("textBox5", "0"));
        });
    }

    /// <summary>605: both formulas of F.1.2 for a 2×3 group at 150 mm; 606: the corner anchor with and without torque.</summary>
    [Fact]
    public void ActionValuesOfAnAnchorGroup()
    {
        Ui.Run(() =>
        {
            const string tension = "RALLAREN-605 锚栓拉力作用值计算", shear = "RALLAREN-606 锚栓剪力作用值计算";
            Assert.Equal("单锚栓最大拉力Nh=    23.33kN", Compute<RALLAREN605>(605, tension, "锚栓拉力作用计算.OUT"));
            Assert.Equal("单锚栓最大拉力Nh=    11.67kN", Compute<RALLAREN605>(605, tension, "锚栓拉力作用计算.OUT", ("textBox6", "2.00")));
            Rejects<RALLAREN605>(605, ("textBox4", "0"));
            // Without torque the corner anchor still takes √(5²+10²) kN.
            Assert.Equal("右下角锚栓组合剪力=    11.18kN", Compute<RALLAREN605>(606, shear, "锚栓剪力作用计算.OUT"));
            Assert.Equal("右下角锚栓组合剪力=    26.17kN", Compute<RALLAREN605>(606, shear, "锚栓剪力作用计算.OUT", ("textBox10", "10.00")));
        });
    }

    [Fact]
    public void BondedBarDialogComputesStrengthAndLength()
    {
        Ui.Run(() =>
        {
            const string title = "RALLAREN-607 植筋强度与锚固长度计算";
            // HRB400 d=20: 330×314.16 N; l_d = 1.1×0.2×20×330/4.5.
            Assert.Equal("N^b_t= 103.7kN, Ld=   323mm", Compute<RALLAREN607>(607, title, "植筋长度及力计算.OUT"));
            Assert.Equal("N^b_t= 162.0kN, Ld=   454mm", Compute<RALLAREN607>(607, title, "植筋长度及力计算.OUT", ("comboBox3", "25")));
            // A 28 mm cover takes the 25 mm column: α_spt = 1.05, l_d = 1.1×0.2×1.05×25×330/4.0.
            Assert.Equal("N^b_t= 162.0kN, Ld=   476mm", Compute<RALLAREN607>(607, title, "植筋长度及力计算.OUT", ("comboBox3", "25"), ("textBox4", "28")));
            // A 6.5 mm stirrup takes the 6 mm row of α_spt, as d = 22 with a 6 mm stirrup gives.
            Assert.Equal("N^b_t= 125.4kN, Ld=   407mm", Compute<RALLAREN607>(607, title, "植筋长度及力计算.OUT", ("comboBox3", "22"), ("comboBox4", "6.5")));
            Rejects<RALLAREN607>(607, ("textBox5", "0"));
        });
    }

    /// <summary>The group-a form runs the 602 job for 1002 and names its report ba02.</summary>
    [Fact]
    public void GroupADialogComputesTheSameJob()
    {
        Ui.Run(() =>
        {
            var result = Compute<CALLAREL1001>(1002, "CALLAREL-1002 无杠杆臂锚栓受剪承载力计算", "锚栓受剪抗力计算.OUT", ("textBox7", "60"));
            Assert.Equal("混凝土边缘破坏控制Vu=   2.43kN,V=  10.00kN不满足要求", result);
            Assert.Equal("MS1ba02.tex", StaticParameter.NMGA);
        });
    }
}
