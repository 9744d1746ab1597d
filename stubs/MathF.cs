// Stand-in for System.MathF, which .NET Framework 4.8 lacks: the members the program calls, in float.
namespace System
{
    public static class MathF
    {
        public static float Abs(float x) => Math.Abs(x);

        public static float Pow(float x, float y) => (float)Math.Pow(x, y);

        public static float Sqrt(float x) => (float)Math.Sqrt(x);
    }
}
