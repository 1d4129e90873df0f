// Part of the engine stand-in (see Engine.cs): analysis of variance results (frequencies, Q-Q, biplot).
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// AOV (analysis of variance of a trial): observation lines "genotype environment replication
    /// trait1 ... traitK" (K = columns - 3; traits named Trait1..TraitK). Writes the frequency
    /// distribution (.frq), the Q-Q plot of the error effects of the genotype + environment model (.qqp)
    /// and the GGE and AMMI biplots of the genotype x environment means (.pca).
    /// </summary>
    public static class AovModule
    {
        public static void Run(Job job)
        {
            InputText input = new InputText(job.Input);
            int rows = input.Int("number of rows"), columns = input.Int("number of columns");
            if (columns < 4)
            {
                throw input.Fail("an observation needs genotype, environment, replication and at least one trait: 4 columns or more");
            }
            List<string[]> observations = new List<string[]>();
            for (int i = 0; i < rows; i++)
            {
                string[] line = input.Line();
                if (line.Length != columns)
                {
                    throw input.Fail("observation " + (i + 1) + " has " + line.Length + " columns, not " + columns);
                }
                for (int c = 3; c < columns; c++)
                {
                    input.Number(line, c, "trait value");
                }
                observations.Add(line);
            }
            input.End();
            ParFile par = new ParFile(job.Par, 1, 1, 2, 1, 1, 1, 1);
            List<string> genotypes = observations.Select(o => o[0]).Distinct().ToList(), environments = observations.Select(o => o[1]).Distinct().ToList();
            int[] g = observations.Select(o => genotypes.IndexOf(o[0])).ToArray(), e = observations.Select(o => environments.IndexOf(o[1])).ToArray();
            List<double[]> traits = Enumerable.Range(3, columns - 3).Select(c => observations.Select(o => double.Parse(o[c], Job.Invariant)).ToArray()).ToList();
            if (par.On(2))
            {
                int groups = Math.Max(1, (int)par[2, 1]);
                job.Progress("FRQ: " + traits.Count + " trait(s), " + groups + " groups");
                StringBuilder frq = job.Result("frq", "TraitName", "MidValue", "Frequency");
                for (int t = 0; t < traits.Count; t++)
                {
                    double min = traits[t].Min(), width = (traits[t].Max() - min) / groups;
                    for (int k = 0; k < groups; k++)
                    {
                        int count = traits[t].Count(y => width > 0 ? Math.Min(groups - 1, (int)((y - min) / width)) == k : k == 0);
                        Job.Row(frq, Name(t), min + (k + 0.5) * width, count);
                    }
                }
            }
            if (par.On(3))
            {
                job.Progress("QQP: " + traits.Count + " trait(s), " + rows + " error effects");
                StringBuilder qqp = job.Result("qqp", "TraitName", "Expected", "Observed");
                for (int t = 0; t < traits.Count; t++)
                {
                    double[] gm = Means(traits[t], g, genotypes.Count), em = Means(traits[t], e, environments.Count), y = traits[t];
                    double mean = y.Average();
                    double[] error = y.Select((v, i) => v - gm[g[i]] - em[e[i]] + mean).OrderBy(v => v).ToArray();
                    double sd = Math.Sqrt(error.Sum(v => v * v) / Math.Max(1, error.Length - 1));
                    for (int i = 0; i < error.Length; i++)
                    {
                        Job.Row(qqp, Name(t), sd * Stats.NormalQuantile((i + 0.5) / error.Length), error[i]);
                    }
                }
            }
            if (par.On(5))
            {
                job.Progress("PCA: " + traits.Count + " trait(s), " + genotypes.Count + " genotypes x " + environments.Count + " environments");
                StringBuilder pca = job.Result("pca", "TraitName", "Type", "Id", "X", "Y");
                for (int t = 0; t < traits.Count && genotypes.Count > 1 && environments.Count > 1; t++)
                {
                    Biplots(pca, Name(t), traits[t], g, e, genotypes.Count, environments.Count);
                }
            }
        }

        private static string Name(int t)
        {
            return "Trait" + (t + 1);
        }

        private static double[] Means(double[] y, int[] level, int levels)
        {
            return Enumerable.Range(0, levels).Select(l => Enumerable.Range(0, y.Length).Where(i => level[i] == l).Average(i => y[i])).ToArray();
        }

        /// <summary>
        /// GGE: environment-centred table, genotype and environment scores on the first two components
        /// (singular value split evenly). AMMI: double-centred table, X = genotype or environment mean,
        /// Y = score on the first component. Ids G1.., E1.. number the genotypes and environments in file order.
        /// </summary>
        private static void Biplots(StringBuilder pca, string trait, double[] y, int[] g, int[] e, int ng, int ne)
        {
            double[] gm = Means(y, g, ng), em = Means(y, e, ne);
            double mean = y.Average();
            double[,] cell = new double[ng, ne], gge = new double[ng, ne], ammi = new double[ng, ne];
            for (int i = 0; i < ng; i++)
            {
                for (int j = 0; j < ne; j++)
                {
                    int[] plots = Enumerable.Range(0, y.Length).Where(k => g[k] == i && e[k] == j).ToArray();
                    cell[i, j] = plots.Length > 0 ? plots.Average(k => y[k]) : gm[i] + em[j] - mean;
                    gge[i, j] = cell[i, j] - em[j];
                    ammi[i, j] = cell[i, j] - gm[i] - em[j] + mean;
                }
            }
            double[][] u, v;
            double[] s;
            Stats.Svd(gge, 2, out u, out v, out s);
            for (int i = 0; i < ng; i++)
            {
                Job.Row(pca, trait, "GGE", "G" + (i + 1), u[0][i] * Math.Sqrt(s[0]), u[1][i] * Math.Sqrt(s[1]));
            }
            for (int j = 0; j < ne; j++)
            {
                Job.Row(pca, trait, "GGE", "E" + (j + 1), v[0][j] * Math.Sqrt(s[0]), v[1][j] * Math.Sqrt(s[1]));
            }
            Stats.Svd(ammi, 1, out u, out v, out s);
            for (int i = 0; i < ng; i++)
            {
                Job.Row(pca, trait, "AMMI", "G" + (i + 1), gm[i], u[0][i] * Math.Sqrt(s[0]));
            }
            for (int j = 0; j < ne; j++)
            {
                Job.Row(pca, trait, "AMMI", "E" + (j + 1), em[j], v[0][j] * Math.Sqrt(s[0]));
            }
        }
    }
}
