// Part of the engine stand-in (see Engine.cs): interval scans, cofactors, QTL peaks.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;

    /// <summary>A scanning position: between markers Left and Right (global indexes), W = share of Right.</summary>
    public class Point
    {
        public int Chr, Left, Right;
        public double Pos, W;

        /// <summary>One point per marker (single-marker analysis).</summary>
        public static List<Point> Markers(Map map)
        {
            List<Point> points = new List<Point>();
            for (int m = 0; m < map.Count; m++)
            {
                points.Add(new Point { Chr = map.Chr[m], Pos = map.Pos[m], Left = m, Right = m });
            }
            return points;
        }

        /// <summary>Every step from the first to the last marker of each chromosome, plus the markers.</summary>
        public static List<Point> Grid(Map map, double step)
        {
            List<Point> points = new List<Point>();
            for (int first = 0, last; first < map.Count; first = last + 1)
            {
                for (last = first; last + 1 < map.Count && map.Chr[last + 1] == map.Chr[first]; last++) { }
                List<double> positions = new List<double>();
                for (double p = map.Pos[first]; step > 0 && p < map.Pos[last]; p += step)
                {
                    positions.Add(p);
                }
                for (int m = first; m <= last; m++)
                {
                    positions.Add(map.Pos[m]);
                }
                positions.Sort();
                int left = first;
                for (int i = 0; i < positions.Count; i++)
                {
                    if (i > 0 && positions[i] - positions[i - 1] < 1e-9)
                    {
                        continue;
                    }
                    while (left + 1 < last && map.Pos[left + 1] <= positions[i])
                    {
                        left++;
                    }
                    int right = Math.Min(left + 1, last);
                    double span = map.Pos[right] - map.Pos[left];
                    points.Add(new Point { Chr = map.Chr[first], Pos = positions[i], Left = left, Right = right, W = span > 0 ? (positions[i] - map.Pos[left]) / span : 0 });
                }
            }
            return points;
        }

        /// <summary>Points whose LOD reaches the threshold and is a local maximum on its chromosome.</summary>
        public static List<int> Peaks(List<Point> points, double[] lod, double threshold)
        {
            List<int> peaks = new List<int>();
            for (int i = 0; i < points.Count; i++)
            {
                bool up = i == 0 || points[i - 1].Chr != points[i].Chr || lod[i] >= lod[i - 1];
                bool down = i + 1 == points.Count || points[i + 1].Chr != points[i].Chr || lod[i] > lod[i + 1];
                if (lod[i] >= threshold && up && down)
                {
                    peaks.Add(i);
                }
            }
            return peaks;
        }
    }

    /// <summary>LOD, percentage of variance explained and the effect estimates of one test.</summary>
    public class Effect
    {
        public double Lod, Pve;
        public double[] Est;

        public double this[int i]
        {
            get { return i < Est.Length ? Est[i] : 0; }
        }
    }

    /// <summary>Markers picked by forward stepwise regression and their effects in the joint model.</summary>
    public class Cofactors
    {
        public readonly List<int> Markers = new List<int>();
        public double[] Beta = new double[0];
    }

    /// <summary>
    /// One trait's individuals (missing phenotypes dropped): the phenotype and the genotype predictors of
    /// every marker, additive x = 1, 0, -1 for codes 2, 1, 0 and dominance z = 1 for code 1; any other
    /// code is missing and takes the marker's mean.
    /// </summary>
    public class Design
    {
        public readonly double[] Y;
        public readonly bool Dom;
        private readonly int[][] codes;
        private readonly double[][] x, z;

        public Design(Population population, double[] trait, bool dom)
        {
            List<int> who = new List<int>();
            for (int i = 0; i < trait.Length; i++)
            {
                if (!double.IsNaN(trait[i]))
                {
                    who.Add(i);
                }
            }
            Y = new double[who.Count];
            for (int i = 0; i < who.Count; i++)
            {
                Y[i] = trait[who[i]];
            }
            Dom = dom;
            int markers = population.Codes.Length;
            codes = new int[markers][];
            x = new double[markers][];
            z = new double[markers][];
            for (int m = 0; m < markers; m++)
            {
                codes[m] = new int[who.Count];
                for (int i = 0; i < who.Count; i++)
                {
                    codes[m][i] = population.Codes[m][who[i]];
                }
                x[m] = Predictor(codes[m], new double[] { -1, 0, 1 });
                z[m] = Predictor(codes[m], new double[] { 0, 1, 0 });
            }
        }

        private Design(Design design, double[] y)
        {
            Y = y;
            Dom = design.Dom;
            codes = design.codes;
            x = design.x;
            z = design.z;
        }

        public Design WithY(double[] y)
        {
            return new Design(this, y);
        }

        public int N
        {
            get { return Y.Length; }
        }

        private static double[] Predictor(int[] codes, double[] value)
        {
            double[] v = new double[codes.Length];
            double sum = 0;
            int known = 0;
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i] >= 0 && codes[i] <= 2)
                {
                    sum += v[i] = value[codes[i]];
                    known++;
                }
            }
            for (int i = 0; i < codes.Length; i++)
            {
                if (codes[i] < 0 || codes[i] > 2)
                {
                    v[i] = known > 0 ? sum / known : 0;
                }
            }
            return v;
        }

        /// <summary>Predictors at a point, interpolated between the flanking markers: x, and z with dominance.</summary>
        private List<double[]> At(Point p)
        {
            List<double[]> cols = new List<double[]> { Between(x, p) };
            if (Dom)
            {
                cols.Add(Between(z, p));
            }
            return cols;
        }

        private double[] Between(double[][] v, Point p)
        {
            double[] r = new double[N];
            for (int i = 0; i < N; i++)
            {
                r[i] = (1 - p.W) * v[p.Left][i] + p.W * v[p.Right][i];
            }
            return r;
        }

        public Effect Test(double[] y, List<double[]> cols)
        {
            double rss0 = new Fit(y, new double[0][]).Rss;
            Fit fit = new Fit(y, cols);
            return new Effect { Lod = Stats.Lod(N, rss0, fit.Rss), Pve = Stats.Pve(rss0, fit.Rss), Est = fit.Beta };
        }

        /// <summary>Interval mapping at one point; with cofactors (ICIM) the phenotype is first adjusted
        /// for the cofactors outside the flanking markers.</summary>
        public Effect Scan(Point p, Cofactors cofactors)
        {
            return Test(Adjusted(cofactors, p.Left, p.Right), At(p));
        }

        /// <summary>Two-locus model x1, x2, x1*x2 (with dominance also z1, z2, x1*z2, z1*x2, z1*z2).</summary>
        public Effect Pair(Point p, Point q, Cofactors cofactors)
        {
            List<double[]> a = At(p), b = At(q);
            List<double[]> cols = new List<double[]> { a[0], b[0], Product(a[0], b[0]) };
            if (Dom)
            {
                cols.AddRange(new double[][] { a[1], b[1], Product(a[0], b[1]), Product(a[1], b[0]), Product(a[1], b[1]) });
            }
            return Test(Adjusted(cofactors, p.Left, p.Right, q.Left, q.Right), cols);
        }

        private double[] Product(double[] u, double[] v)
        {
            double[] r = new double[N];
            for (int i = 0; i < N; i++)
            {
                r[i] = u[i] * v[i];
            }
            return r;
        }

        private List<double[]> MarkerColumns(IEnumerable<int> markers)
        {
            List<double[]> cols = new List<double[]>();
            foreach (int m in markers)
            {
                cols.Add(x[m]);
                if (Dom)
                {
                    cols.Add(z[m]);
                }
            }
            return cols;
        }

        /// <summary>Forward stepwise regression on the markers: adds the best marker while its
        /// likelihood-ratio P value is below pin (at most 10 markers, and a quarter of the individuals).</summary>
        public Cofactors Select(double pin)
        {
            Cofactors cofactors = new Cofactors();
            double rss = new Fit(Y, new double[0][]).Rss;
            while (cofactors.Markers.Count < Math.Min(10, N / 4))
            {
                int best = -1;
                Fit bestFit = null;
                for (int m = 0; m < x.Length; m++)
                {
                    if (cofactors.Markers.Contains(m))
                    {
                        continue;
                    }
                    List<int> trial = new List<int>(cofactors.Markers) { m };
                    Fit fit = new Fit(Y, MarkerColumns(trial));
                    if (bestFit == null || fit.Rss < bestFit.Rss)
                    {
                        best = m;
                        bestFit = fit;
                    }
                }
                if (bestFit == null || bestFit.Rss <= 0 || Stats.ChiSquareP(N * Math.Log(rss / bestFit.Rss), Dom ? 2 : 1) >= pin)
                {
                    break;
                }
                cofactors.Markers.Add(best);
                cofactors.Beta = bestFit.Beta;
                rss = bestFit.Rss;
            }
            return cofactors;
        }

        private double[] Adjusted(Cofactors cofactors, params int[] flanking)
        {
            if (cofactors == null)
            {
                return Y;
            }
            double[] y = (double[])Y.Clone();
            int k = Dom ? 2 : 1;
            for (int c = 0; c < cofactors.Markers.Count; c++)
            {
                int m = cofactors.Markers[c];
                if (Array.IndexOf(flanking, m) >= 0)
                {
                    continue;
                }
                for (int i = 0; i < N; i++)
                {
                    y[i] -= cofactors.Beta[c * k] * x[m][i] + (Dom ? cofactors.Beta[c * k + 1] * z[m][i] : 0);
                }
            }
            return y;
        }

        /// <summary>
        /// Selective genotyping at a marker: frequency of allele A (code 2 = AA) in the top minus the
        /// bottom tail of the phenotype; LOD from the chi-square of the 2 x 2 allele-count table.
        /// </summary>
        public Effect Sgm(int marker, double bottom, double top)
        {
            int[] order = new int[N];
            for (int i = 0; i < N; i++)
            {
                order[i] = i;
            }
            Array.Sort((double[])Y.Clone(), order);
            double[,] count = new double[2, 2];
            int nBottom = (int)Math.Round(bottom * N), nTop = (int)Math.Round(top * N);
            for (int r = 0; r < N; r++)
            {
                int tail = r < nBottom ? 0 : r >= N - nTop ? 1 : -1;
                int code = codes[marker][order[r]];
                if (tail >= 0 && code >= 0 && code <= 2)
                {
                    count[tail, 0] += code;
                    count[tail, 1] += 2 - code;
                }
            }
            double total = count[0, 0] + count[0, 1] + count[1, 0] + count[1, 1], chi = 0;
            for (int t = 0; t < 2; t++)
            {
                for (int a = 0; a < 2; a++)
                {
                    double expected = (count[t, 0] + count[t, 1]) * (count[0, a] + count[1, a]) / total;
                    chi += expected > 0 ? (count[t, a] - expected) * (count[t, a] - expected) / expected : 0;
                }
            }
            double f0 = count[0, 0] / Math.Max(1, count[0, 0] + count[0, 1]), f1 = count[1, 0] / Math.Max(1, count[1, 0] + count[1, 1]);
            return new Effect { Lod = chi / (2 * Stats.Ln10), Est = new double[] { f1 - f0 } };
        }

        /// <summary>
        /// Permutation threshold: the (1 - alpha) quantile of the genome-wide maximum LOD over count
        /// random shuffles of the phenotype.
        /// </summary>
        public double Threshold(int count, double alpha, Func<Design, double> maxLod)
        {
            Random random = new Random(count);
            double[] max = new double[count];
            for (int r = 0; r < count; r++)
            {
                double[] y = (double[])Y.Clone();
                for (int i = y.Length - 1; i > 0; i--)
                {
                    int j = random.Next(i + 1);
                    double t = y[i];
                    y[i] = y[j];
                    y[j] = t;
                }
                max[r] = maxLod(WithY(y));
            }
            Array.Sort(max);
            return max[Math.Min(count - 1, Math.Max(0, (int)Math.Ceiling((1 - alpha) * count) - 1))];
        }
    }
}
