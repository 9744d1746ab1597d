/*
 * Runs the joint dialogs 901 to 905 and 1206 and the wire rope dialogs 1101 to 1105 through the Ui
 * helper. One CALLAREL901 form serves every joint keyid, and CALLAREL1103 serves both shear
 * keyids. Scsb1101, Scsb1102 and Scsb1103 are also called directly on the UI thread. Their exact
 * result lines are then read back from the global StaticParameter.TXT.
 */
using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

public class JointAndWireRopeDialogTests
{
    [Fact]
    public void StrandMeshJoints901And902()
    {
        // Each keyid writes its own .OUT file. The results are discarded, so only the checks
        // inside Ui.Calculate apply here.
        foreach (var keyid in new[] { 901, 902 })
            Ui.Calculate<CALLAREL901>(keyid, keyid == 901 ? "钢绞线网加固节点.OUT" : "交叉钢绞线加固节点.OUT", new[] { ("textBox1", "JD1") }, ("textBox12", "1200"));
        // textBox14 = 0 must be refused on 901.
        Ui.Rejects<CALLAREL901>(901, "钢绞线网加固节点.OUT", ("textBox14", "0"));
    }

    [Fact]
    public void BondedSteelJoint903()
    {
        Ui.Calculate<CALLAREL901>(903, "外粘型钢加固节点.OUT", new[] { ("textBox1", "JD1") }, ("textBox12", "1200"));
        // The defaults (Vj = 900 kN) need no strengthening: the result line shows the brief's Vju.
        Ui.Run(() =>
        {
            // Opened without a title and clicked with the form's default inputs.
            var form = Ui.Open<CALLAREL901>(903);
            Ui.Click(form);
            // In this dialog, Vju is read from textBox3. It must reappear, regex-escaped, right
            // after "Vju0=" at the start of textBox2.
            var vju = Regex.Match(Ui.Get<TextBox>(form, "textBox3").Text, @"Vju=min\{\[Vj\],Vj0\}=\s*([\d.]+)kN").Groups[1].Value;
            Assert.Matches(@"^Vju0=\s*" + Regex.Escape(vju) + "kN≥V=", Ui.Get<TextBox>(form, "textBox2").Text);
        });
    }

    [Fact]
    public void EnlargedJointDesignAndCheck904And905()
    {
        Ui.Calculate<CALLAREL901>(904, "增截面节点加固设计.OUT", new[] { ("textBox1", "JD1") }, ("textBox12", "1200"));
        Ui.Calculate<CALLAREL901>(905, "增截面节点加固复核.OUT", new[] { ("textBox1", "JD1") }, ("textBox17", "150"));
        // textBox15 = 400 is the input the 904 design must refuse.
        Ui.Rejects<CALLAREL901>(904, "增截面节点加固设计.OUT", ("textBox15", "400"));
    }

    [Fact]
    public void JointShearAppraisal1206()
    {
        // Only the checks inside Ui.Calculate apply to 1206.
        Ui.Calculate<CALLAREL901>(1206, "鉴定节点受剪.OUT", new[] { ("textBox1", "JD1") }, ("textBox11", "150"));
    }

    [Fact]
    public void WireRopeBeamBendingDesignAndCheck1101And1102()
    {
        var design = Ui.Calculate<CALLAREL1101>(1101, "PSWR梁正截面设计.OUT", new[] { ("textBox1", "L1") }, ("textBox12", "260"));
        Assert.All(design, r => Assert.Matches(@"Ar=\s*[0-9.]+", r));
        // The 1102 check varies numericUpDown1 instead of a text box.
        var check = Ui.Calculate<CALLAREL1101>(1102, "PSWR梁正截面复核.OUT", new[] { ("textBox1", "L1") }, ("numericUpDown1", "6"));
        Assert.All(check, r => Assert.Matches(@"Mu=\s*[0-9.]+", r));
        // A zero in textBox12 must be refused by the 1101 design.
        Ui.Rejects<CALLAREL1101>(1101, "PSWR梁正截面设计.OUT", ("textBox12", "0"));
        // A second-type T-section takes A's about the soffit, at h − a': x = 86.6 mm, not 88.1.
        Ui.Run(() =>
        {
            Scsb1101.SCSB1101(1101, "L1", 40, 40, 250, 600, 400, 60, 30, 335, 1650, 600, 0, 1256, 226, 260);
            // The exact string pins the values and the fixed-width formatting of x and Ar.
            Assert.Equal("x=   86.6mm,Ar=  101.51mm^2", StaticParameter.TXT);
        });
        // Below 2a' the check takes moments about A's: 300×1256×(566−40) + 1122×59.68×(600−40), not 278.80.
        Ui.Run(() =>
        {
            Scsb1102.SCSB1102(1102, "L1", 40, 40, 250, 600, 250, 0, 25, 335, 1650, 40, 4, 0, 0, 1256, 1000, 5.0);
            // The exact string pins x = 80.0 mm and Mu = 235.72 kN·m.
            Assert.Equal("x=   80.0mm,Mu=  235.72kN·m", StaticParameter.TXT);
        });
        // An original T-beam with h'f < x < 2a' reports its Mu0 without a format error.
        Ui.Run(() => Scsb1101.SCSB1101(1101, "L1", 40, 40, 250, 600, 300, 30, 30, 335, 1650, 600, 0, 1256, 400, 250));
    }

    [Fact]
    public void WireRopeWrappedColumn1105()
    {
        var results = Ui.Calculate<CALLAREL1105>(1105, "PSWR缠绕柱轴压.OUT", new[] { ("textBox1", "Z1") }, ("textBox8", "20"));
        Assert.All(results, r => Assert.Matches(@"Nu=\s*[0-9.]+kN", r));
        // A round C15 column wound at 10 mm exceeds 1.5 Nu0, so Nu is 1.5 × 1119.49 kN.
        var capped = Ui.Calculate<CALLAREL1105>(1105, "PSWR缠绕柱轴压.OUT", new[] { ("textBox4", "0"), ("comboBox1", "C15"), ("comboBox5", "7.0") }, ("textBox8", "10"));
        // Index 1 is the 10 mm run: 1.5 × 1119.49 = 1679.235, shown as 1679.24.
        Assert.Matches(@"^Nu=\s*1679\.24kN", capped[1]);
        // A zero winding spacing in textBox8 must be refused.
        Ui.Rejects<CALLAREL1105>(1105, "PSWR缠绕柱轴压.OUT", ("textBox8", "0"));
    }

    [Fact]
    public void WireRopeBeamShearDesignAndCheckThroughTheirDialog1103And1104()
    {
        var inputs = new[] { ("textBox4", "L1"), ("textBox2", "400") };
        // textBox8 appears in the array with one value and again as the trailing pair with
        // another. The last two arguments name textBox3 and textBox6 for this form.
        var design = Ui.Calculate<CALLAREL1103>(1103, "PSWR梁斜截面设计.OUT", inputs.Concat(new[] { ("textBox8", "250") }).ToArray(), ("textBox8", "300"), "textBox3", "textBox6");
        Assert.All(design, r => Assert.Matches(@"sr≤\s*[0-9.]+mm", r));
        var check = Ui.Calculate<CALLAREL1103>(1104, "PSWR梁斜截面复核.OUT", inputs.Concat(new[] { ("textBox8", "100") }).ToArray(), ("textBox8", "50"), "textBox3", "textBox6");
        Assert.All(check, r => Assert.Matches(@"Vu=\s*[0-9.]+kN", r));
    }

    /// <summary>SCSB1103's branches: no strengthening needed, the rope spacing, the section limit; and the check.</summary>
    [Fact]
    public void WireRopeBeamShearBranches()
    {
        Ui.Run(() =>
        {
            string Run(int keyid, int kzy, double vb)
            {
                // Only keyid, kzy and vb change between calls; the member inputs stay fixed.
                Scsb1103.SCSB1103(keyid, "L1", 250, 500, 500, 0, 40, 25, 300, 1650, 8, 2, 200, 0, 0, kzy, 0, 5.0, vb);
                // The returned line must also appear in text8.tex.
                Assert.Contains(StaticParameter.TXT, File.ReadAllText("text8.tex"));
                return StaticParameter.TXT;
            }
            // V = 100 needs no strengthening, and V = 900 hits the section limit.
            Assert.Contains("不必加固", Run(1103, 1, 100));
            Assert.Contains("截面尺寸不满足", Run(1103, 1, 900));
            double Spacing(string txt) => double.Parse(Regex.Match(txt, @"sr≤([0-9.]+)mm").Groups[1].Value);
            var closed = Spacing(Run(1103, 1, 300));
            // With kzy = 2 the spacing must be 0.8 times the kzy = 1 spacing after both are
            // rounded to whole millimetres.
            Assert.Equal(0.8 * closed, Spacing(Run(1103, 2, 300)), 0);
            // The spacing that the design asks for gives back the design shear in the check.
            Assert.Equal(300, double.Parse(Regex.Match(Run(1104, 1, closed), @"Vu=([0-9.]+)kN").Groups[1].Value), 0);
            // After the runs, temp9.tex must be a complete LaTeX document that reaches
            // \end{document}.
            Assert.Contains("\\end{document}", Ui.Report("temp9.tex"));
        });
    }
}
