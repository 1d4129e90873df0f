// Part of the engine stand-in (see Engine.cs): the statistics the scans use.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;

    /// <summary>Least squares of y on an intercept and some columns (sweep operator on centred cross-products).</summary>
    public class Fit
    {
        public double Rss;
        public double[] Beta;

        public Fit(double[] y, IList<double[]> cols)
        {
            int n = y.Length, k = cols.Count;
            double[] mean = new double[k + 1];
            double[][] v = new double[k + 1][];
            for (int c = 0; c <= k; c++)
            {
                v[c] = c < k ? cols[c] : y;
                for (int i = 0; i < n; i++)
                {
                    mean[c] += v[c][i];
                }
                mean[c] /= n;
            }
            double[,] a = new double[k + 1, k + 1];
            for (int i = 0; i < n; i++)
            {
                for (int r = 0; r <= k; r++)
                {
                    double dr = v[r][i] - mean[r];
                    for (int c = r; c <= k; c++)
                    {
                        a[r, c] += dr * (v[c][i] - mean[c]);
                    }
                }
            }
            for (int r = 0; r <= k; r++)
            {
                for (int c = 0; c < r; c++)
                {
                    a[r, c] = a[c, r];
                }
            }
            double[] diagonal = new double[k];
            for (int p = 0; p < k; p++)
            {
                diagonal[p] = a[p, p];
            }
            bool[] swept = new bool[k];
            for (int p = 0; p < k; p++)
            {
                // A column with no variance left after the columns before it carries no information.
                double d = a[p, p];
                if (d <= 1e-9 * diagonal[p] || diagonal[p] <= 0)
                {
                    continue;
                }
                swept[p] = true;
                for (int c = 0; c <= k; c++)
                {
                    a[p, c] /= d;
                }
                for (int r = 0; r <= k; r++)
                {
                    if (r == p)
                    {
                        continue;
                    }
                    double b = a[r, p];
                    for (int c = 0; c <= k; c++)
                    {
                        a[r, c] -= b * a[p, c];
                    }
                    a[r, p] = -b / d;
                }
                a[p, p] = 1 / d;
            }
            Rss = Math.Max(a[k, k], 0);
            Beta = new double[k];
            for (int p = 0; p < k; p++)
            {
                Beta[p] = swept[p] ? a[p, k] : 0;
            }
        }
    }

    public static class Stats
    {
        public const double Ln10 = 2.302585092994046;

        public static double Lod(int n, double rss0, double rss1)
        {
            return rss0 <= 0 ? 0 : n / 2.0 * Math.Log10(rss0 / Math.Max(rss1, rss0 * 1e-12));
        }

        public static double Pve(double rss0, double rss1)
        {
            return rss0 <= 0 ? 0 : 100 * (1 - rss1 / rss0);
        }

        public static double Mean(double[] v)
        {
            double s = 0;
            foreach (double x in v)
            {
                s += x;
            }
            return s / v.Length;
        }

        /// <summary>Upper tail of chi-square with 1 or 2 degrees of freedom.</summary>
        public static double ChiSquareP(double x, int df)
        {
            return df == 2 ? Math.Exp(-x / 2) : Erfc(Math.Sqrt(Math.Max(x, 0) / 2));
        }

        private static double Erfc(double x)
        {
            double t = 1 / (1 + 0.5 * x);
            return t * Math.Exp(-x * x - 1.26551223 + t * (1.00002368 + t * (0.37409196 + t * (0.09678418 + t * (-0.18628806
                + t * (0.27886807 + t * (-1.13520398 + t * (1.48851587 + t * (-0.82215223 + t * 0.17087277)))))))));
        }

        /// <summary>Standard normal quantile (Acklam's rational approximation).</summary>
        public static double NormalQuantile(double p)
        {
            double[] a = { -39.69683028665376, 220.9460984245205, -275.9285104469687, 138.3577518672690, -30.66479806614716, 2.506628277459239 };
            double[] b = { -54.47609879822406, 161.5858368580409, -155.6989798598866, 66.80131188771972, -13.28068155288572 };
            double[] c = { -0.007784894002430293, -0.3223964580411365, -2.400758277161838, -2.549732539343734, 4.374664141464968, 2.938163982698783 };
            double[] d = { 0.007784695709041462, 0.3224671290700398, 2.445134137142996, 3.754408661907416 };
            if (p < 0.02425 || p > 1 - 0.02425)
            {
                double q = Math.Sqrt(-2 * Math.Log(p < 0.5 ? p : 1 - p));
                double x = (((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) / ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
                return p < 0.5 ? x : -x;
            }
            double s = p - 0.5, r = s * s;
            return (((((a[0] * r + a[1]) * r + a[2]) * r + a[3]) * r + a[4]) * r + a[5]) * s / (((((b[0] * r + b[1]) * r + b[2]) * r + b[3]) * r + b[4]) * r + 1);
        }

        /// <summary>
        /// The first k singular triples of m (rows x cols) by power iteration with deflation: u[j], v[j]
        /// unit vectors, s[j] singular values.
        /// </summary>
        public static void Svd(double[,] m, int k, out double[][] u, out double[][] v, out double[] s)
        {
            int rows = m.GetLength(0), cols = m.GetLength(1);
            double[,] w = (double[,])m.Clone();
            u = new double[k][];
            v = new double[k][];
            s = new double[k];
            for (int j = 0; j < k; j++)
            {
                v[j] = new double[cols];
                u[j] = new double[rows];
                for (int c = 0; c < cols; c++)
                {
                    v[j][c] = 1.0 / (c + 1);
                }
                for (int iter = 0; iter < 200; iter++)
                {
                    s[j] = Multiply(w, v[j], u[j], false);
                    if (s[j] == 0)
                    {
                        break;
                    }
                    Multiply(w, u[j], v[j], true);
                }
                for (int r = 0; r < rows; r++)
                {
                    for (int c = 0; c < cols; c++)
                    {
                        w[r, c] -= s[j] * u[j][r] * v[j][c];
                    }
                }
            }
        }

        /// <summary>target = normalised (w or w') * source; returns the norm before normalising.</summary>
        private static double Multiply(double[,] w, double[] source, double[] target, bool transpose)
        {
            double norm = 0;
            for (int t = 0; t < target.Length; t++)
            {
                double sum = 0;
                for (int i = 0; i < source.Length; i++)
                {
                    sum += source[i] * (transpose ? w[i, t] : w[t, i]);
                }
                target[t] = sum;
                norm += sum * sum;
            }
            norm = Math.Sqrt(norm);
            for (int t = 0; t < target.Length && norm > 0; t++)
            {
                target[t] /= norm;
            }
            return norm;
        }
    }
}
