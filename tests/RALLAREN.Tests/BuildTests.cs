using RalreLor;

namespace RALLAREN.Tests;

public class BuildTests
{
    /// <summary>307's check solves its cubics through Sdbc0204.WYQ3; the depth x moves with the load.</summary>
    [Fact]
    public void EccentricCheckSolvesTheCubicForTheDepth()
    {
        var depths = new List<string>();
        foreach (var moment in new[] { 100.0, 160.0 })
            Ui.Run(() =>
            {
                StaticParameter.KEYID = 307;
                StaticParameter.NMGA = "C1b307.tex";
                Sdbc0305.SDBC0305("C1", 40, 40, 400, 600, 30, 400, 1, 1, 200, 4000, 2, 1.0, 1500, 800, 0.167, 300, 1000, moment, 500);
                var brief = File.ReadAllText("text8.tex");
                var report = Ui.Report("temp9.tex");
                var solved = System.Text.RegularExpressions.Regex.Match(report, @"求解三次方程得\$x=\s*([-0-9.]+)mm");
                Assert.True(solved.Success, report);
                var x = double.Parse(solved.Groups[1].Value);
                Assert.True(x > 40 && x < 600, "x=" + x);
                Assert.Contains("求解三次方程结束x=", brief);
                // A number formatted just before "}}" must print as a number, not as its format.
                Assert.DoesNotMatch(@"[\s{(]F[0-9]\}", report);
                depths.Add(solved.Groups[1].Value);
            });
        Assert.NotEqual(depths[0], depths[1]);
    }

    /// <summary>In a member in tension (310) the compression depth may lie within the cover; WYQ3 finds it there.</summary>
    [Fact]
    public void TensionMemberDepthWithinTheCover()
    {
        Ui.Run(() =>
        {
            var form = Ui.Open<RALLAREN307>(310, "RALLAREN-310");
            Ui.Fill(form, ("textBox8", "1500"), ("textBox9", "800"), ("textBox15", "400"), ("textBox16", "200"));
            Ui.Click(form);
            var solved = System.Text.RegularExpressions.Regex.Match(Ui.Report("temp9.tex"), @"求解三次方程得\$x=\s*([-0-9.]+)mm");
            var x = double.Parse(solved.Groups[1].Value);
            Assert.True(x > 0 && x < 40, "x=" + x);
        });
    }

    /// <summary>A section picture is drawn through the drawing stand-in, its labels through the font stand-in.</summary>
    [Fact]
    public void PictureRoutineDrawsLinesAndLabels()
    {
        Ui.Run(() =>
        {
            var start = DateTime.UtcNow;
            Bputfig1.BPUTFIG(207, 4, 400, 600);
            Assert.True(Ui.PictureDrawnSince(start));
            using (var image = SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Rgba32>("bar1.jpg"))
            {
                // The width label "400" is drawn in crimson somewhere below the section.
                var crimson = 0;
                for (var y = image.Height / 2; y < image.Height; y++)
                    for (var x = 0; x < image.Width; x++)
                    {
                        var p = image[x, y];
                        if (p.R > 150 && p.G < 80 && p.B < 100) crimson++;
                    }
                Assert.True(crimson > 200, "crimson pixels: " + crimson);
            }
        });
    }
}
