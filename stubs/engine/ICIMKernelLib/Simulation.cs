// Part of the engine stand-in (see Engine.cs): simulation inputs (BIP indicator 2, CSL purpose 2). Each run
// draws phenotypes from the planted QTL (and, for BIP, a population on the map), then maps them with the
// module's methods; Job.EndRun gathers the runs' result files.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    public static class Simulation
    {
        /// <summary>A planted QTL: its locus in the genome and its additive and dominance effects.</summary>
        private class Qtl
        {
            public int Locus;
            public double Add, Dom;
        }

        /// <summary>
        /// BIP: after the map, each trait's block: a line per chromosome (its number of QTL, then their
        /// positions), a line per QTL (additive effect, then dominance effect), then the error indicator (1: the
        /// heritability gives the error variance; else the phenotypic variance does), the heritability and the
        /// phenotypic variance. Par: seed, runs, output populations, CI length; then the six method lines.
        /// </summary>
        public static void RunBIP(Job job, InputText input, Map map, int[] h)
        {
            Genome genome = new Genome(map, h[1], h[3]);
            List<List<Qtl>> traits = new List<List<Qtl>>();
            List<double[]> errors = new List<double[]>();
            for (int t = 0; t < h[6]; t++)
            {
                List<Qtl> qtl = new List<Qtl>();
                for (int c = 0; c < h[4]; c++)
                {
                    string[] line = input.Line();
                    for (int k = 1; k < line.Length; k++)
                    {
                        qtl.Add(new Qtl { Locus = genome.Add(c, input.Number(line, k, "QTL position on " + map.ChrNames[c])) });
                    }
                }
                foreach (Qtl q in qtl)
                {
                    string[] line = input.Line();
                    q.Add = input.Number(line, 0, "additive effect");
                    q.Dom = line.Length > 1 ? input.Number(line, 1, "dominance effect") : 0;
                }
                errors.Add(new double[] { input.Int("error indicator"), input.Number(input.Line(), 0, "heritability"), input.Number(input.Line(), 0, "phenotypic variance") });
                traits.Add(qtl);
            }
            input.End();
            ParFile par = new ParFile(job.Par, 4, 2, 3, 4, 4, 3, 4);
            job.Runs = Math.Max(1, (int)par[0, 1]);
            Random random = new Random((int)par[0, 0]);
            for (int run = 1; run <= job.Runs; run++)
            {
                job.Progress("Simulation " + run + " of " + job.Runs);
                int[][][] individuals = Enumerable.Range(0, h[5]).Select(i => genome.Individual(h[0], random)).ToArray();
                Population population = new Population(Enumerable.Range(0, map.Count).Select(m => individuals.Select(x => x[0][m] + x[1][m]).ToArray()).ToArray(), map.Names);
                for (int t = 0; t < traits.Count; t++)
                {
                    double[] g = individuals.Select(x => traits[t].Sum(q => q.Add * (x[0][q.Locus] + x[1][q.Locus] - 1) + (x[0][q.Locus] != x[1][q.Locus] ? q.Dom : 0))).ToArray();
                    population.TraitNames.Add("trait" + (t + 1));
                    population.Traits.Add(Phenotypes(g, (int)errors[t][0], errors[t][1], errors[t][2], random));
                }
                QtlModules.BIPMethods(job, par, map, h[3], population);
                if (par[0, 2] == 1)
                {
                    WritePopulation(job, run, map, h, population);
                }
                job.EndRun(run);
            }
        }

        /// <summary>
        /// CSL: after the segment genotypes, three lines: the number of QTL, of runs, and the heritability;
        /// the segments (from 1) that carry the QTL; their additive effects. Par: the four method lines.
        /// </summary>
        public static void RunCSL(Job job, InputText input, int segments, int lines)
        {
            List<string[]> info = input.Tail(3);
            Population population = new Population(input, segments, lines);
            input.End();
            int count = input.Int(info[0], 0, "number of QTL");
            job.Runs = Math.Max(1, input.Int(info[0], 1, "number of simulations"));
            double h2 = input.Number(info[0], 2, "heritability");
            double[] g = new double[lines];
            for (int q = 0; q < count; q++)
            {
                int segment = input.Int(info[1], q, "segment of QTL " + (q + 1)) - 1;
                if (segment < 0 || segment >= segments)
                {
                    throw input.Fail("QTL " + (q + 1) + " is on no segment");
                }
                double effect = input.Number(info[2], q, "effect of QTL " + (q + 1));
                for (int i = 0; i < lines; i++)
                {
                    int code = population.Codes[segment][i];
                    g[i] += code >= 0 && code <= 2 ? effect * (code - 1) : 0;
                }
            }
            ParFile par = new ParFile(job.Par, 1, 2, 3, 3);
            Random random = new Random(job.Runs);
            population.TraitNames.Add("trait1");
            for (int run = 1; run <= job.Runs; run++)
            {
                job.Progress("Simulation " + run + " of " + job.Runs);
                population.Traits.Clear();
                population.Traits.Add(Phenotypes(g, 1, h2, 0, random));
                CslModule.Methods(job, par, population, 1, 1);
                job.EndRun(run);
            }
        }

        /// <summary>Genetic values plus normal errors whose variance gives the heritability h2 (indicator 1) or
        /// the phenotypic variance.</summary>
        private static double[] Phenotypes(double[] g, int indicator, double h2, double variance, Random random)
        {
            double mean = g.Average(), vg = g.Sum(v => (v - mean) * (v - mean)) / g.Length;
            double sd = Math.Sqrt(Math.Max(0, indicator == 1 ? vg * (1 - h2) / h2 : variance - vg));
            return g.Select(v => v + sd * Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble())).ToArray();
        }

        /// <summary>A run's population as a mapping input, stem_run.bip (marker positions, not intervals).</summary>
        private static void WritePopulation(Job job, int run, Map map, int[] h, Population population)
        {
            StringBuilder text = job.Result("_" + run + ".bip", "! Simulated population " + run);
            foreach (int value in new[] { 1, h[0], h[1], 2, h[3], h[4], h[5], h[6] })
            {
                Job.Row(text, value);
            }
            for (int c = 0; c < map.ChrNames.Count; c++)
            {
                Job.Row(text, map.ChrNames[c], map.Chr.Count(x => x == c));
            }
            for (int m = 0; m < map.Count; m++)
            {
                Job.Row(text, map.Names[m], map.Chr[m] + 1, map.Pos[m]);
            }
            for (int m = 0; m < map.Count; m++)
            {
                Job.Row(text, new object[] { map.Names[m] }.Concat(population.Codes[m].Cast<object>()).ToArray());
            }
            for (int t = 0; t < population.Traits.Count; t++)
            {
                Job.Row(text, new object[] { population.TraitNames[t] }.Concat(population.Traits[t].Cast<object>()).ToArray());
            }
        }

        /// <summary>
        /// The loci of a simulation: the map's markers, then the QTL. An individual is two gametes of allele
        /// codes over the loci, 1 from parent P1 and 0 from P2; the marker code is their sum (2, 1, 0).
        /// </summary>
        private class Genome
        {
            private readonly List<int> chr;
            private readonly List<double> pos;
            private readonly Func<double, double> recombination;
            private int[] order;

            /// <summary>function: 1 Kosambi, 2 Haldane, 3 Morgan; unit: 1 cM, 2 M.</summary>
            public Genome(Map map, int function, int unit)
            {
                chr = new List<int>(map.Chr);
                pos = new List<double>(map.Pos);
                recombination = d =>
                {
                    double m = unit == 2 ? d : d / 100;
                    return function == 1 ? Math.Tanh(2 * m) / 2 : function == 2 ? (1 - Math.Exp(-2 * m)) / 2 : Math.Min(m, 0.5);
                };
            }

            public int Add(int chromosome, double position)
            {
                chr.Add(chromosome);
                pos.Add(position);
                order = null;
                return chr.Count - 1;
            }

            private int[] Gamete(int[][] parent, Random random)
            {
                order = order ?? Enumerable.Range(0, chr.Count).OrderBy(l => chr[l]).ThenBy(l => pos[l]).ToArray();
                int[] gamete = new int[chr.Count];
                for (int k = 0, from = 0; k < order.Length; k++)
                {
                    int l = order[k], before = k > 0 ? order[k - 1] : -1;
                    if (before < 0 || chr[before] != chr[l])
                    {
                        from = random.Next(2);
                    }
                    else if (random.NextDouble() < recombination(pos[l] - pos[before]))
                    {
                        from = 1 - from;
                    }
                    gamete[l] = parent[from][l];
                }
                return gamete;
            }

            private int[][] Cross(int[][] a, int[][] b, Random random)
            {
                return new[] { Gamete(a, random), Gamete(b, random) };
            }

            /// <summary>
            /// One individual of the population type (the types the program writes as crosses): 1 and 2
            /// backcrosses to P1 and P2, 3 doubled haploids, 4 recombinant inbred lines by selfing (F8), 7 F2,
            /// 8 F3, 9 and 10 the backcrosses to P1 and P2 selfed once.
            /// </summary>
            public int[][] Individual(int type, Random random)
            {
                int[] one = Enumerable.Repeat(1, chr.Count).ToArray(), zero = new int[chr.Count];
                int[][] p1 = { one, one }, p2 = { zero, zero }, f1 = { one, zero }, x = f1;
                switch (type)
                {
                    case 1: return Cross(p1, f1, random);
                    case 2: return Cross(p2, f1, random);
                    case 3: x = Cross(f1, f1, random); return new[] { x[0], x[0] };
                    case 4: for (int i = 0; i < 7; i++) { x = Cross(x, x, random); } return x;
                    case 7: return Cross(f1, f1, random);
                    case 8: x = Cross(f1, f1, random); return Cross(x, x, random);
                    case 9: case 10: x = Cross(type == 9 ? p1 : p2, f1, random); return Cross(x, x, random);
                    default: throw new EngineException("population type " + type + " is not simulated by this engine");
                }
            }
        }
    }
}
