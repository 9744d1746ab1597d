using System.Text.RegularExpressions;
using RalreLor;

namespace RALLAREN.Tests;

public class AppraisalDialogTests
{
    /// <summary>
    /// Opens the dialog as its handler does, fills the inputs and calculates twice, the second time
    /// with the changed input; returns both result lines. Each run must write the brief and the report
    /// and redraw the picture, and the brief box shows the brief.
    /// </summary>
    private static string[] Calculate<T>(int keyid, string brief, (string, string)[] inputs, (string, string) change) where T : Form, new()
    {
        var results = new List<string>();
        Ui.Run(() =>
        {
            foreach (var values in new[] { inputs, inputs.Concat(new[] { change }).ToArray() })
            {
                var start = DateTime.UtcNow;
                var form = Ui.Open<T>(keyid, "CALLAREL-" + keyid);
                Ui.Fill(form, values);
                Ui.Click(form);
                var result = Ui.Get<TextBox>(form, "textBox2").Text;
                Assert.DoesNotContain("有误", result);
                Assert.Equal(File.ReadAllText("text8.tex"), Ui.Get<TextBox>(form, "textBox3").Text);
                Assert.Equal(File.ReadAllText("text8.tex"), File.ReadAllText(Ui.Project + brief));
                Assert.True(File.Exists(Ui.Project + StaticParameter.NMGA));
                Assert.True(Ui.PictureDrawnSince(start));
                results.Add(result);
                form.Close();
            }
        });
        Assert.NotEqual(results[0], results[1]);
        return results.ToArray();
    }

    /// <summary>A harmless mistake: the error text shows and neither brief nor report is written.</summary>
    private static void Rejects<T>(int keyid, string brief, params (string, string)[] inputs) where T : Form, new()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<T>(keyid, "CALLAREL-" + keyid);
            Ui.Fill(form, inputs);
            Ui.Click(form);
            Assert.Contains("错误！", string.Join(" ", Ui.Messages));
            Assert.Equal(StaticParameter.IDF_STRING1, Ui.Get<TextBox>(form, "textBox2").Text);
            Assert.False(File.Exists(Ui.Project + brief));
            Assert.Empty(Directory.GetFiles(Ui.Project, "*.tex"));
        });
    }

    [Fact]
    public void StoreyShearOfAColumn1201()
    {
        var results = Calculate<CALLAREL1201>(1201, "鉴定柱层间受剪.OUT", new[] { ("textBox1", "KZ1") }, ("textBox7", "100"));
        Assert.All(results, r => Assert.Matches(@"Vcy=\s*[0-9.]+", r));
        Rejects<CALLAREL1201>(1201, "鉴定柱层间受剪.OUT", ("textBox7", "0"));
    }

    [Fact]
    public void BendingAndShearOfABeam1202()
    {
        var results = Calculate<CALLAREL1202>(1202, "鉴定梁受弯受剪.OUT", new[] { ("textBox1", "KL1") }, ("textBox12", "1900"));
        Assert.All(results, r => Assert.Matches(@"Me-=\s*[0-9.]+", r));
        Rejects<CALLAREL1202>(1202, "鉴定梁受弯受剪.OUT", ("textBox4", "40"));
    }

    [Fact]
    public void EccentricCompressionAndTension1203And1204()
    {
        var compression = Calculate<CALLAREL1203>(1203, "鉴定偏压柱复核.OUT", new[] { ("textBox1", "KZ1") }, ("textBox9", "1500"));
        Assert.All(compression, r => Assert.Matches(@"偏心受压Mu=\s*[0-9.]+", r));
        var tension = Calculate<CALLAREL1203>(1204, "鉴定偏拉构件复核.OUT", new[] { ("textBox1", "KZ2"), ("textBox9", "300") }, ("textBox11", "120"));
        Assert.All(tension, r => Assert.Matches(@"偏心受拉e0=\s*[0-9.]+", r));
        Rejects<CALLAREL1203>(1204, "鉴定偏拉构件复核.OUT", ("textBox9", "0"));
    }

    [Fact]
    public void ShearOfAColumn1205()
    {
        var results = Calculate<CALLAREL1205>(1205, "鉴定柱受剪承载力.OUT", new[] { ("textBox1", "KZ1") }, ("textBox7", "100"));
        Assert.All(results, r => Assert.Matches(@"静载下Vu=\s*[0-9.]+", r));
        Rejects<CALLAREL1205>(1205, "鉴定柱受剪承载力.OUT", ("textBox5", "30"));
    }
}
