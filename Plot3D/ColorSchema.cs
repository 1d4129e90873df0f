using System;
using System.Drawing;

namespace Plot3D
{
    public delegate double RendererFunction(double x, double y);

    public delegate double CompiledFunction(double[] args);

    /// <summary>
    /// Compiles a formula typed by the user into a function. No window offers a formula, so none
    /// is compiled.
    /// </summary>
    public static class FunctionCompiler
    {
        public static CompiledFunction Compile(int paramCount, string formula)
        {
            throw new NotSupportedException("Formulas are not compiled: " + formula);
        }
    }

    /// <summary>
    /// Surface palette. Index 0 paints the highest cells and the last index the lowest: one hue
    /// from strong and dark to pale.
    /// </summary>
    public class ColorSchema
    {
        private const int Steps = 48;
        private readonly Color[] colors;

        public ColorSchema(double hue)
        {
            colors = new Color[Steps];
            for (int i = 0; i < Steps; i++)
            {
                double t = (double)i / (Steps - 1);
                colors[i] = FromHsl(hue, 1.0 - 0.6 * t, 0.3 + 0.6 * t);
            }
        }

        public static ColorSchema Autumn
        {
            get { return new ColorSchema(30); }
        }

        public int Length
        {
            get { return colors.Length; }
        }

        public Color this[int i]
        {
            get { return colors[i]; }
        }

        private static Color FromHsl(double hue, double s, double l)
        {
            double c = (1 - Math.Abs(2 * l - 1)) * s;
            double h = ((hue % 360) + 360) % 360 / 60.0;
            double x = c * (1 - Math.Abs(h % 2 - 1));
            double r = 0, g = 0, b = 0;
            if (h < 1) { r = c; g = x; }
            else if (h < 2) { r = x; g = c; }
            else if (h < 3) { g = c; b = x; }
            else if (h < 4) { g = x; b = c; }
            else if (h < 5) { r = x; b = c; }
            else { r = c; b = x; }
            double m = l - c / 2;
            return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
        }
    }
}
