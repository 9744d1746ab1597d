/*
 * Drives the appraisal dialogs 1201 to 1205 through the shared Ui helper. Each test calculates
 * with a member name and one varied input. It checks that every returned result shows the expected
 * quantity followed by a number. It then has Ui.Rejects refuse one input that the dialog must not
 * accept.
 */
using RalreLor;

namespace RALLAREN.Tests;

public class AppraisalDialogTests
{
    [Fact]
    public void StoreyShearOfAColumn1201()
    {
        // The array fills the fixed inputs, and the trailing pair is the input set differently,
        // here textBox7 = 100.
        var results = Ui.Calculate<CALLAREL1201>(1201, "鉴定柱层间受剪.OUT", new[] { ("textBox1", "KZ1") }, ("textBox7", "100"));
        Assert.All(results, r => Assert.Matches(@"Vcy=\s*[0-9.]+", r));
        // Vcy2 governs for Hn = 1000 mm; a tension of 300 kN takes 0.056N = 16.8 kN off it instead of adding it.
        var tension = Ui.Calculate<CALLAREL1201>(1201, "鉴定柱层间受剪.OUT", new[] { ("textBox8", "1000"), ("textBox10", "3000"), ("textBox9", "300") }, ("textBox9", "-300"));
        // Index 1 is the run with textBox9 = -300, so the exact 209.3 kN pins how the sign of the
        // axial force enters Vcy.
        Assert.Matches(@"Vcy=\s*209\.3kN", tension[1]);
        // A zero in textBox7 must be refused rather than computed.
        Ui.Rejects<CALLAREL1201>(1201, "鉴定柱层间受剪.OUT", ("textBox7", "0"));
    }

    [Fact]
    public void BendingAndShearOfABeam1202()
    {
        var results = Ui.Calculate<CALLAREL1202>(1202, "鉴定梁受弯受剪.OUT", new[] { ("textBox1", "KL1") }, ("textBox12", "1900"));
        Assert.All(results, r => Assert.Matches(@"Me-=\s*[0-9.]+", r));
        Ui.Rejects<CALLAREL1202>(1202, "鉴定梁受弯受剪.OUT", ("textBox4", "40"));
    }

    [Fact]
    public void EccentricCompressionAndTension1203And1204()
    {
        var compression = Ui.Calculate<CALLAREL1203>(1203, "鉴定偏压柱复核.OUT", new[] { ("textBox1", "KZ1") }, ("textBox9", "1500"));
        Assert.All(compression, r => Assert.Matches(@"偏心受压Mu=\s*[0-9.]+", r));
        // N = 5000 kN bends the column the other way (e_i = -29.7 mm): |e_i| - e_a = 9.7 mm gives Mu.
        var reverse = Ui.Calculate<CALLAREL1203>(1203, "鉴定偏压柱复核.OUT", new[] { ("textBox1", "KZ1") }, ("textBox9", "5000"));
        Assert.Matches(@"^小偏心受压Mu=\s*48\.55", reverse[1]);
        // The CALLAREL1203 form also serves keyid 1204, the eccentric tension check, which gets
        // member KZ2 and N = 300 before textBox11 is varied.
        var tension = Ui.Calculate<CALLAREL1203>(1204, "鉴定偏拉构件复核.OUT", new[] { ("textBox1", "KZ2"), ("textBox9", "300") }, ("textBox11", "120"));
        Assert.All(tension, r => Assert.Matches(@"偏心受拉e0=\s*[0-9.]+", r));
        // With N = 0 the tension check must refuse, so keyid 1204 is tested with it.
        Ui.Rejects<CALLAREL1203>(1204, "鉴定偏拉构件复核.OUT", ("textBox9", "0"));
    }

    [Fact]
    public void ShearOfAColumn1205()
    {
        var results = Ui.Calculate<CALLAREL1205>(1205, "鉴定柱受剪承载力.OUT", new[] { ("textBox1", "KZ1") }, ("textBox7", "100"));
        Assert.All(results, r => Assert.Matches(@"静载下Vu=\s*[0-9.]+", r));
        // textBox5 = 30 is the value this dialog must refuse.
        Ui.Rejects<CALLAREL1205>(1205, "鉴定柱受剪承载力.OUT", ("textBox5", "30"));
    }
}
