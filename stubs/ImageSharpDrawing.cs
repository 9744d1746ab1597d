// Stand-in for SixLabors.ImageSharp.Drawing, which no registry serves in a usable release.
// Only the members that the program calls: paths, pens, brushes and the Draw, DrawLines, DrawText,
// Fill and Clear extensions. It paints for real on ImageSharp's pixels (no anti-aliasing); text is
// filled from the glyph outlines that SixLabors.Fonts lays out.
using System.Numerics;
using SixLabors.Fonts;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;
using SixLabors.ImageSharp.Processing.Processors;

namespace SixLabors.ImageSharp.Drawing
{
    public interface ILineSegment
    {
        PointF[] Flatten();
    }

    public sealed class LinearLineSegment : ILineSegment
    {
        private readonly PointF[] points;

        public LinearLineSegment(params PointF[] points) => this.points = points;

        public PointF[] Flatten() => points;
    }

    /// <summary>An elliptic arc: centre, radii, rotation of the axes, start and sweep angles in degrees.</summary>
    public sealed class ArcLineSegment : ILineSegment
    {
        private readonly PointF center;
        private readonly SizeF radius;
        private readonly float rotation, startAngle, sweepAngle;

        public ArcLineSegment(PointF center, SizeF radius, float rotation, float startAngle, float sweepAngle)
        {
            this.center = center;
            this.radius = radius;
            this.rotation = rotation;
            this.startAngle = startAngle;
            this.sweepAngle = sweepAngle;
        }

        public PointF[] Flatten()
        {
            var steps = Math.Max(8, (int)(Math.Abs(sweepAngle) / 2));
            var rot = rotation * Math.PI / 180;
            var points = new PointF[steps + 1];
            for (var i = 0; i <= steps; i++)
            {
                var a = (startAngle + sweepAngle * i / steps) * Math.PI / 180;
                double x = radius.Width * Math.Cos(a), y = radius.Height * Math.Sin(a);
                points[i] = new PointF((float)(center.X + x * Math.Cos(rot) - y * Math.Sin(rot)),
                    (float)(center.Y + x * Math.Sin(rot) + y * Math.Cos(rot)));
            }
            return points;
        }
    }

    public interface IPath
    {
        bool IsClosed { get; }

        PointF[] Points { get; }
    }

    public class Path : IPath
    {
        public Path(params ILineSegment[] segments) => Points = segments.SelectMany(s => s.Flatten()).ToArray();

        protected Path(PointF[] points) => Points = points;

        public virtual bool IsClosed => false;

        public PointF[] Points { get; }
    }

    public class Polygon : Path
    {
        public Polygon(params ILineSegment[] segments) : base(segments)
        {
        }

        protected Polygon(PointF[] points) : base(points)
        {
        }

        public override bool IsClosed => true;
    }

    public sealed class EllipsePolygon : Polygon
    {
        public EllipsePolygon(float x, float y, float radius) : base(new ArcLineSegment(new PointF(x, y),
            new SizeF(radius, radius), 0, 0, 360).Flatten())
        {
        }
    }
}

namespace SixLabors.ImageSharp.Drawing.Processing
{
    public interface IPen
    {
        Color Color { get; }

        float Width { get; }

        /// <summary>Dash pattern in multiples of the width: on, off, on, off ...; empty for a solid line.</summary>
        float[] Pattern { get; }
    }

    public sealed class Pen : IPen
    {
        public Pen(Color color, float width, params float[] pattern)
        {
            Color = color;
            Width = width;
            Pattern = pattern;
        }

        public Color Color { get; }

        public float Width { get; }

        public float[] Pattern { get; }
    }

    public static class Pens
    {
        public static Pen Solid(Color color, float width) => new Pen(color, width);

        public static Pen Dash(Color color, float width) => new Pen(color, width, 3f, 1f);

        public static Pen DashDot(Color color, float width) => new Pen(color, width, 3f, 1f, 1f, 1f);
    }

    public interface IBrush
    {
        /// <summary>The colour painted at pixel (x, y), or null where the brush leaves the pixel alone.</summary>
        Color? ColorAt(int x, int y);
    }

    public sealed class PatternBrush : IBrush
    {
        private readonly Color foreground;
        private readonly Color? background;
        private readonly Func<int, int, bool> isForeground;

        public PatternBrush(Color foreground, Color? background, Func<int, int, bool> isForeground)
        {
            this.foreground = foreground;
            this.background = background;
            this.isForeground = isForeground;
        }

        public Color? ColorAt(int x, int y) => isForeground(x, y) ? foreground : background;
    }

    public static class Brushes
    {
        public static IBrush Solid(Color color) => new PatternBrush(color, null, (x, y) => true);

        public static IBrush Horizontal(Color fore, Color? back = null) => new PatternBrush(fore, back, (x, y) => y % 4 == 0);

        public static IBrush ForwardDiagonal(Color fore, Color? back = null) => new PatternBrush(fore, back, (x, y) => (x + y) % 4 == 0);

        public static IBrush BackwardDiagonal(Color fore, Color? back = null) => new PatternBrush(fore, back, (x, y) => (x - y) % 4 == 0);

        public static IBrush Percent10(Color fore, Color? back = null) => new PatternBrush(fore, back, (x, y) => y % 2 == 0 && (x + y) % 10 == 0);

        public static IBrush Percent20(Color fore, Color? back = null) => new PatternBrush(fore, back, (x, y) => y % 2 == 0 && (x + y / 2) % 5 == 0);
    }

    public static class DrawingExtensions
    {
        public static IImageProcessingContext Clear(this IImageProcessingContext ctx, Color color) =>
            ctx.ApplyProcessor(new PaintProcessor((w, h) => Raster.All(w, h), Brushes.Solid(color), true));

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, Color color) => ctx.Fill(Brushes.Solid(color));

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, IBrush brush) =>
            ctx.ApplyProcessor(new PaintProcessor((w, h) => Raster.All(w, h), brush, false));

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, Color color, IPath path) => ctx.Fill(Brushes.Solid(color), path);

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, IBrush brush, IPath path) =>
            ctx.ApplyProcessor(new PaintProcessor((w, h) => Raster.FillRings(w, h, new[] { path.Points }), brush, false));

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, Color color, RectangleF rect) => ctx.Fill(color, Outline(rect));

        public static IImageProcessingContext Fill(this IImageProcessingContext ctx, IBrush brush, RectangleF rect) => ctx.Fill(brush, Outline(rect));

        public static IImageProcessingContext Draw(this IImageProcessingContext ctx, Color color, float width, IPath path) => ctx.Draw(Pens.Solid(color, width), path);

        public static IImageProcessingContext Draw(this IImageProcessingContext ctx, IPen pen, IPath path)
        {
            var points = path.IsClosed ? path.Points.Concat(path.Points.Take(1)).ToArray() : path.Points;
            return ctx.DrawLines(pen, points);
        }

        public static IImageProcessingContext Draw(this IImageProcessingContext ctx, Color color, float width, RectangleF rect) => ctx.Draw(color, width, Outline(rect));

        public static IImageProcessingContext Draw(this IImageProcessingContext ctx, IPen pen, RectangleF rect) => ctx.Draw(pen, Outline(rect));

        public static IImageProcessingContext DrawLines(this IImageProcessingContext ctx, Color color, float width, params PointF[] points) =>
            ctx.DrawLines(Pens.Solid(color, width), points);

        public static IImageProcessingContext DrawLines(this IImageProcessingContext ctx, IPen pen, params PointF[] points) =>
            ctx.ApplyProcessor(new PaintProcessor((w, h) => Raster.Stroke(w, h, points, pen.Width, pen.Pattern), Brushes.Solid(pen.Color), false));

        /// <summary>Draws the text with its top left corner at the origin.</summary>
        public static IImageProcessingContext DrawText(this IImageProcessingContext ctx, string text, Font font, Color color, PointF origin)
        {
            var outlines = new GlyphOutlines();
            var options = new TextOptions(font) { Origin = new Vector2(origin.X, origin.Y) };
            // The CJK stand-in font has no Latin glyphs: digits and letters come from DejaVu Sans.
            if (SystemFonts.TryGet("DejaVu Sans", out var latin))
                options.FallbackFontFamilies = new[] { latin };
            SixLabors.Fonts.TextRenderer.RenderTextTo(outlines, text, options);
            return ctx.ApplyProcessor(new PaintProcessor((w, h) => Raster.FillRings(w, h, outlines.Rings), Brushes.Solid(color), false));
        }

        private static IPath Outline(RectangleF r) =>
            new Polygon(new LinearLineSegment(new PointF(r.Left, r.Top), new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom)));
    }

    /// <summary>Collects the outlines of laid-out glyphs as closed rings of points.</summary>
    internal sealed class GlyphOutlines : IGlyphRenderer
    {
        public readonly List<PointF[]> Rings = new List<PointF[]>();
        private readonly List<PointF> current = new List<PointF>();
        private Vector2 last;

        public TextDecorations EnabledDecorations() => TextDecorations.None;

        public void SetDecoration(TextDecorations textDecorations, Vector2 start, Vector2 end, float thickness)
        {
        }

        public void BeginText(in FontRectangle bounds)
        {
        }

        public void EndText()
        {
        }

        public bool BeginGlyph(in FontRectangle bounds, in GlyphRendererParameters parameters) => true;

        public void EndGlyph()
        {
        }

        public void BeginFigure() => current.Clear();

        public void MoveTo(Vector2 point)
        {
            EndFigure();
            Add(point);
        }

        public void LineTo(Vector2 point) => Add(point);

        public void QuadraticBezierTo(Vector2 secondControlPoint, Vector2 point)
        {
            var p0 = last;
            for (var i = 1; i <= 8; i++)
            {
                var t = i / 8f;
                Add((1 - t) * (1 - t) * p0 + 2 * (1 - t) * t * secondControlPoint + t * t * point);
            }
        }

        public void CubicBezierTo(Vector2 secondControlPoint, Vector2 thirdControlPoint, Vector2 point)
        {
            var p0 = last;
            for (var i = 1; i <= 8; i++)
            {
                var t = i / 8f;
                var u = 1 - t;
                Add(u * u * u * p0 + 3 * u * u * t * secondControlPoint + 3 * u * t * t * thirdControlPoint + t * t * t * point);
            }
        }

        public void EndFigure()
        {
            if (current.Count > 2)
                Rings.Add(current.ToArray());
            current.Clear();
        }

        private void Add(Vector2 point)
        {
            current.Add(new PointF(point.X, point.Y));
            last = point;
        }
    }

    /// <summary>Coverage masks (one bool a pixel, row by row) for fills and strokes.</summary>
    internal static class Raster
    {
        public static bool[] All(int w, int h) => Enumerable.Repeat(true, w * h).ToArray();

        /// <summary>Fills closed rings with the non-zero winding rule, sampling pixel centres.</summary>
        public static bool[] FillRings(int w, int h, IEnumerable<PointF[]> rings)
        {
            var mask = new bool[w * h];
            var edges = rings.Where(r => r.Length > 2)
                .SelectMany(r => r.Select((p, i) => (a: p, b: r[(i + 1) % r.Length]))).ToList();
            for (var y = 0; y < h; y++)
            {
                var cy = y + 0.5f;
                var crossings = new List<(float x, int dir)>();
                foreach (var (a, b) in edges)
                {
                    if ((a.Y <= cy && b.Y > cy) || (b.Y <= cy && a.Y > cy))
                        crossings.Add((a.X + (cy - a.Y) / (b.Y - a.Y) * (b.X - a.X), b.Y > a.Y ? 1 : -1));
                }
                crossings.Sort((p, q) => p.x.CompareTo(q.x));
                var winding = 0;
                for (var i = 0; i < crossings.Count - 1; i++)
                {
                    winding += crossings[i].dir;
                    if (winding == 0)
                        continue;
                    var from = Math.Max(0, (int)Math.Ceiling(crossings[i].x - 0.5f));
                    var to = Math.Min(w - 1, (int)Math.Floor(crossings[i + 1].x - 0.5f));
                    for (var x = from; x <= to; x++)
                        mask[y * w + x] = true;
                }
            }
            return mask;
        }

        /// <summary>Strokes a polyline of the given width with round ends, cut into dashes by the pattern.</summary>
        public static bool[] Stroke(int w, int h, PointF[] points, float width, float[] pattern)
        {
            var mask = new bool[w * h];
            var half = Math.Max(width / 2, 0.75f);
            var dashes = pattern.Select(p => p * Math.Max(width, 1)).ToArray();
            var index = 0;
            var left = dashes.Length > 0 ? dashes[0] : float.MaxValue;
            for (var i = 0; i + 1 < points.Length; i++)
            {
                Vector2 a = new Vector2(points[i].X, points[i].Y), b = new Vector2(points[i + 1].X, points[i + 1].Y);
                var length = Vector2.Distance(a, b);
                var done = 0f;
                while (done < length)
                {
                    var step = Math.Min(left, length - done);
                    if (index % 2 == 0)
                        Segment(mask, w, h, Vector2.Lerp(a, b, done / length), Vector2.Lerp(a, b, (done + step) / length), half);
                    done += step;
                    left -= step;
                    if (left <= 0 && dashes.Length > 0)
                    {
                        index = (index + 1) % dashes.Length;
                        left = dashes[index];
                    }
                }
            }
            return mask;
        }

        private static void Segment(bool[] mask, int w, int h, Vector2 a, Vector2 b, float half)
        {
            int x0 = Math.Max(0, (int)(Math.Min(a.X, b.X) - half - 1)), x1 = Math.Min(w - 1, (int)(Math.Max(a.X, b.X) + half + 1));
            int y0 = Math.Max(0, (int)(Math.Min(a.Y, b.Y) - half - 1)), y1 = Math.Min(h - 1, (int)(Math.Max(a.Y, b.Y) + half + 1));
            var d = b - a;
            var lengthSquared = d.LengthSquared();
            for (var y = y0; y <= y1; y++)
                for (var x = x0; x <= x1; x++)
                {
                    var p = new Vector2(x + 0.5f, y + 0.5f);
                    var t = lengthSquared > 0 ? Math.Max(0, Math.Min(1, Vector2.Dot(p - a, d) / lengthSquared)) : 0;
                    if (Vector2.DistanceSquared(p, a + t * d) <= half * half)
                        mask[y * w + x] = true;
                }
        }
    }

    /// <summary>Paints a brush over the pixels of a coverage mask, blending by the colour's alpha unless it replaces them.</summary>
    internal sealed class PaintProcessor : IImageProcessor
    {
        private readonly Func<int, int, bool[]> coverage;
        private readonly IBrush brush;
        private readonly bool replace;

        public PaintProcessor(Func<int, int, bool[]> coverage, IBrush brush, bool replace)
        {
            this.coverage = coverage;
            this.brush = brush;
            this.replace = replace;
        }

        /// <summary>
        /// configuration and sourceRectangle are ignored, so the painter always covers the whole
        /// image. ImageSharp's own processors restrict their work to sourceRectangle, for example
        /// when ApplyProcessor is given a rectangle.
        /// </summary>
        public IImageProcessor<TPixel> CreatePixelSpecificProcessor<TPixel>(Configuration configuration, Image<TPixel> source, Rectangle sourceRectangle)
            where TPixel : unmanaged, IPixel<TPixel> => new Painter<TPixel>(this, source);

        private sealed class Painter<TPixel> : IImageProcessor<TPixel>
            where TPixel : unmanaged, IPixel<TPixel>
        {
            private readonly PaintProcessor owner;
            private readonly Image<TPixel> image;

            public Painter(PaintProcessor owner, Image<TPixel> image)
            {
                this.owner = owner;
                this.image = image;
            }

            public void Execute()
            {
                int w = image.Width, h = image.Height;
                var mask = owner.coverage(w, h);
                for (var y = 0; y < h; y++)
                    for (var x = 0; x < w; x++)
                    {
                        // Coverage is one bool per pixel, so a pixel gets the brush colour at its
                        // full alpha or not at all. ImageSharp.Drawing by default anti-aliases
                        // edges, blending each pixel by the fraction of it that the shape covers.
                        if (!mask[y * w + x] || !(owner.brush.ColorAt(x, y) is Color color))
                            continue;
                        var src = color.ToPixel<RgbaVector>().ToVector4();
                        var dst = image[x, y].ToVector4();
                        var a = src.W;
                        var blended = owner.replace ? src
                            : new Vector4(src.X * a + dst.X * (1 - a), src.Y * a + dst.Y * (1 - a), src.Z * a + dst.Z * (1 - a), a + dst.W * (1 - a));
                        var pixel = default(TPixel);
                        pixel.FromVector4(blended);
                        image[x, y] = pixel;
                    }
            }

            public void Dispose()
            {
            }
        }
    }
}
