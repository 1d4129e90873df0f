// Part of the engine stand-in (see Engine.cs): BIP, MET, NAM and SDL scans and result files.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// The modules that scan a linkage map: BIP (bi-parental), MET (one trait in several environments),
    /// NAM (families), SDL (segregation distortion). Result layouts are the ones the figure readers parse.
    /// </summary>
    public static class QtlModules
    {
        private static readonly string[] headSMA = { "TraitID", "TraitName", "Chromosome", "Position", "Marker", "LOD", "PVE(%)", "Add", "Dom" };
        private static readonly string[] headIM = { "TraitID", "TraitName", "Chromosome", "Position", "LeftMarker", "RightMarker", "LOD", "PVE(%)", "Add", "Dom" };
        private static readonly string[] headEPI = { "TraitID", "TraitName", "Chromosome1", "Position1", "LeftMarker1", "RightMarker1",
            "Chromosome2", "Position2", "LeftMarker2", "RightMarker2", "LOD", "PVE(%)", "AA", "AD", "DA", "DD", "LODae" };

        /// <summary>The header lines of an input: one integer each, in the order named.</summary>
        private static int[] Header(InputText input, params string[] names)
        {
            return names.Select(name => input.Int(name)).ToArray();
        }

        /// <summary>Scanning steps are in cM; positions are in the map's unit (2 = Morgan).</summary>
        private static double Step(double step, int unit)
        {
            return unit == 2 ? step / 100 : step;
        }

        public static void RunBIP(Job job)
        {
            InputText input = new InputText(job.Input);
            int indicator = input.Int("indicator");
            int[] h = Header(input, "population type", "mapping function", "marker space type", "unit", "number of chromosomes", "population size", "number of traits");
            Map map = new Map(input, h[4], h[2]);
            if (indicator != 1)
            {
                Simulation.RunBIP(job, input, map, h);
                return;
            }
            Population population = new Population(input, map.Count, h[5]);
            population.ReadTraits(input, h[6], h[5]);
            input.End();
            BIPMethods(job, new ParFile(job.Par, 1, 2, 3, 4, 4, 3, 4, 3, 3, 3, 3, 3, 3), map, h[3], population);
        }

        /// <summary>
        /// The methods switched on in par lines 1 to 6 (with their permutation tests on lines 7 to 12, which a
        /// simulation's parameter file has not) over every trait of the population.
        /// </summary>
        public static void BIPMethods(Job job, ParFile par, Map map, int unit, Population population)
        {
            bool pt = par.Lines > 7;
            bool dom = population.HasDominance();
            List<Design> designs = population.Traits.Select(trait => new Design(population, trait, dom)).ToList();
            List<Point> markers = Point.Markers(map);
            if (par.On(1))
            {
                Scan1D(job, "SMA", "rsm", "qsm", "tsm", headSMA, designs, population.TraitNames, markers, par[1, 1], par, 7, pt && par.On(7),
                    d => markers.Select(p => d.Scan(p, null)).ToArray(),
                    (p, e) => new object[] { p.Chr + 1, p.Pos, map.Names[p.Left], e.Lod, e.Pve, e[0], e[1] });
            }
            if (par.On(2))
            {
                List<Point> grid = Point.Grid(map, Step(par[2, 2], unit));
                Scan1D(job, "IM-ADD", "rim", "qim", "tim", headIM, designs, population.TraitNames, grid, par[2, 1], par, 8, pt && par.On(8),
                    d => grid.Select(p => d.Scan(p, null)).ToArray(), (p, e) => IntervalFields(map, p, e, e[1]));
            }
            if (par.On(3))
            {
                List<Point> grid = Point.Grid(map, Step(par[3, 2], unit));
                Scan1D(job, "ICIM-ADD", "ric", "qic", "tic", headIM, designs, population.TraitNames, grid, par[3, 1], par, 9, pt && par.On(9),
                    d => InclusiveScan(d, grid, par[3, 3]), (p, e) => IntervalFields(map, p, e, e[1]));
            }
            // The SGM switches are numbers: any value but 0 is on, as BIPFile and IsThreshold read them.
            if (par[4, 0] != 0)
            {
                Scan1D(job, "SGM", "rsg", "qsg", "tsg", new[] { "TraitID", "TraitName", "Chromosome", "Position", "Marker", "LOD", "FreqDiff" },
                    designs, population.TraitNames, markers, par[4, 1], par, 10, pt && par[10, 0] != 0,
                    d => markers.Select(p => d.Sgm(p.Left, par[4, 2], par[4, 3])).ToArray(),
                    (p, e) => new object[] { p.Chr + 1, p.Pos, map.Names[p.Left], e.Lod, e[0] });
            }
            for (int line = 5; line <= 6; line++)
            {
                if (par.On(line))
                {
                    bool icim = line == 6;
                    Epistasis(job, icim ? "ICIM-EPI" : "IM-EPI", icim ? "rice" : "rime", icim ? "qice" : "qime", map, Step(par[line, 2], unit), par[line, 1],
                        designs.Select((d, k) => new Trait(population.TraitNames[k], d, icim ? d.Select(par[line, 3]) : null)).ToList());
                }
            }
        }

        public static void RunNAM(Job job)
        {
            InputText input = new InputText(job.Input);
            int[] h = Header(input, "population type", "mapping function", "marker space type", "unit", "number of chromosomes", "number of families", "number of traits");
            List<int> family = new List<int>();
            for (int f = 0; f < h[5]; f++)
            {
                string[] line = input.Line();
                int size = input.Int(line, 1, "size of family " + line[0]);
                family.AddRange(Enumerable.Repeat(f, size));
            }
            Map map = new Map(input, h[4], h[2]);
            Population population = new Population(input, map.Count, family.Count);
            population.ReadTraits(input, h[6], family.Count);
            input.End();
            ParFile par = new ParFile(job.Par, 1, 4, 3, 3, 3);
            // Family means are taken out of the phenotype: the scan tests the marker within families.
            List<Design> designs = population.Traits.Select(trait => new Design(population, WithinFamilies(trait, family), false)).ToList();
            string[] head = headIM.Take(9).ToArray();
            for (int line = 1; line <= 2; line++)
            {
                if (par.On(line))
                {
                    bool icim = line == 1;
                    List<Point> grid = Point.Grid(map, Step(par[line, 2], h[3]));
                    Scan1D(job, icim ? "ICIM-ADD" : "IM-ADD", icim ? "ric" : "rim", icim ? "qic" : "qim", icim ? "tic" : "tim", head, designs,
                        population.TraitNames, grid, par[line, 1], par, line + 2, par.On(line + 2),
                        d => icim ? InclusiveScan(d, grid, par[1, 3]) : grid.Select(p => d.Scan(p, null)).ToArray(),
                        (p, e) => IntervalFields(map, p, e, null));
                }
            }
        }

        private static double[] WithinFamilies(double[] trait, List<int> family)
        {
            double[] y = (double[])trait.Clone();
            foreach (int f in family.Distinct())
            {
                int[] members = Enumerable.Range(0, y.Length).Where(i => family[i] == f && !double.IsNaN(y[i])).ToArray();
                double mean = members.Length > 0 ? members.Average(i => y[i]) : 0;
                foreach (int i in members)
                {
                    y[i] -= mean;
                }
            }
            return y;
        }

        public static void RunMET(Job job)
        {
            InputText input = new InputText(job.Input);
            int[] h = Header(input, "population type", "mapping function", "marker space type", "unit", "number of chromosomes", "population size", "number of environments");
            Map map = new Map(input, h[4], h[2]);
            Population population = new Population(input, map.Count, h[5]);
            population.ReadTraits(input, h[6], h[5]);
            input.End();
            ParFile par = new ParFile(job.Par, 4, 4, 3, 3, 3, 3, 3, 3);
            bool dom = population.HasDominance();
            // One trait measured in each environment; its mean over the environments gives the main effect.
            double[] mean = new double[h[5]];
            for (int i = 0; i < mean.Length; i++)
            {
                double[] values = population.Traits.Select(t => t[i]).Where(v => !double.IsNaN(v)).ToArray();
                mean[i] = values.Length > 0 ? values.Average() : double.NaN;
            }
            List<Design> designs = population.Traits.Select(trait => new Design(population, trait, dom)).ToList();
            designs.Add(new Design(population, mean, dom));
            string[] head = { "Chromosome", "Position", "LeftMarker", "RightMarker", "LOD", "LODa", "LODae", "PVE(%)", "PVEa(%)", "PVEae(%)", "Add", "Dom" };
            int[] lines = { 0, 2 };
            foreach (int line in lines)
            {
                if (!par.On(line))
                {
                    continue;
                }
                bool icim = line == 0;
                List<Point> grid = Point.Grid(map, Step(par[line, 2], h[3]));
                job.Progress((icim ? "ICIM-ADD" : "IM-ADD") + ": " + population.Traits.Count + " environment(s), " + grid.Count + " positions");
                List<Cofactors> cofactors = designs.Select(d => icim ? d.Select(par[line, 3]) : null).ToList();
                StringBuilder r = job.Result(icim ? "ric" : "rim", head), q = job.Result(icim ? "qic" : "qim", head);
                List<object[]> rows = new List<object[]>();
                double[] lod = new double[grid.Count];
                for (int i = 0; i < grid.Count; i++)
                {
                    Point p = grid[i];
                    Effect[] e = designs.Select((d, k) => d.Scan(p, cofactors[k])).ToArray();
                    Effect a = e[e.Length - 1];
                    double pve = e.Take(e.Length - 1).Average(x => x.Pve);
                    lod[i] = e.Take(e.Length - 1).Sum(x => x.Lod);
                    rows.Add(new object[] { p.Chr + 1, p.Pos, map.Names[p.Left], map.Names[p.Right], lod[i], a.Lod, Math.Max(0, lod[i] - a.Lod),
                        pve, a.Pve, Math.Max(0, pve - a.Pve), a[0], a[1] });
                }
                Emit(r, q, grid, lod, par[line, 1], rows);
            }
            for (int line = 1; line <= 3; line += 2)
            {
                if (par.On(line))
                {
                    bool icim = line == 1;
                    Epistasis(job, icim ? "ICIM-EPI" : "IM-EPI", icim ? "rice" : "rime", icim ? "qice" : "qime", map, Step(par[line, 2], h[3]), par[line, 1],
                        new List<Trait> { new Trait("trait", designs, icim ? par[line, 3] : -1) });
                }
            }
        }

        public static void RunSDL(Job job)
        {
            InputText input = new InputText(job.Input);
            int[] h = Header(input, "population type", "mapping function", "marker space type", "unit", "number of chromosomes", "population size");
            Map map = new Map(input, h[4], h[2]);
            Population population = new Population(input, map.Count, h[5]);
            input.End();
            ParFile par = new ParFile(job.Par, 2, 3);
            // Genotype class counts per marker (codes 2, 1, 0) and the Mendelian ratio the classes present imply.
            double[][] counts = population.Codes.Select(m => new double[] { m.Count(c => c == 2), m.Count(c => c == 1), m.Count(c => c == 0) }).ToArray();
            double[] ratio = Enumerable.Range(0, 3).Select(k => counts.Sum(c => c[k]) > 0 ? (k == 1 && population.HasDominance() ? 2.0 : 1.0) : 0).ToArray();
            Func<Point, double> lodAt = p =>
            {
                double[] o = Enumerable.Range(0, 3).Select(k => (1 - p.W) * counts[p.Left][k] + p.W * counts[p.Right][k]).ToArray();
                double chi = 0;
                for (int k = 0; k < 3; k++)
                {
                    double expected = o.Sum() * ratio[k] / ratio.Sum();
                    chi += expected > 0 ? (o[k] - expected) * (o[k] - expected) / expected : 0;
                }
                return chi / (2 * Stats.Ln10);
            };
            if (par.On(0))
            {
                List<Point> markers = Point.Markers(map);
                job.Progress("SMA: " + markers.Count + " markers");
                string[] head = { "MarkerID", "Marker", "Chromosome", "Position", "LOD" };
                Emit(job.Result("rsm", head), job.Result("qsm", head), markers, markers.Select(lodAt).ToArray(), par[0, 1],
                    markers.Select(p => new object[] { p.Left + 1, map.Names[p.Left], p.Chr + 1, p.Pos, lodAt(p) }).ToList());
            }
            if (par.On(1))
            {
                List<Point> grid = Point.Grid(map, Step(par[1, 2], h[3]));
                job.Progress("IM: " + grid.Count + " positions");
                string[] head = { "Chromosome", "Position", "LeftMarker", "RightMarker", "LOD" };
                Emit(job.Result("rim", head), job.Result("qim", head), grid, grid.Select(lodAt).ToArray(), par[1, 1],
                    grid.Select(p => new object[] { p.Chr + 1, p.Pos, map.Names[p.Left], map.Names[p.Right], lodAt(p) }).ToList());
            }
        }

        private static object[] IntervalFields(Map map, Point p, Effect e, object dominance)
        {
            object[] fields = { p.Chr + 1, p.Pos, map.Names[p.Left], map.Names[p.Right], e.Lod, e.Pve, e[0], dominance };
            return dominance == null ? fields.Take(7).ToArray() : fields;
        }

        private static Effect[] InclusiveScan(Design design, List<Point> grid, double pin)
        {
            Cofactors cofactors = design.Select(pin);
            return grid.Select(p => design.Scan(p, cofactors)).ToArray();
        }

        /// <summary>R rows for every point, Q rows at the points that are peaks above the threshold.</summary>
        private static void Emit(StringBuilder r, StringBuilder q, List<Point> points, double[] lod, double threshold, List<object[]> rows)
        {
            rows.ForEach(row => Job.Row(r, row));
            Point.Peaks(points, lod, threshold).ForEach(i => Job.Row(q, rows[i]));
        }

        /// <summary>
        /// One single-locus method over every trait (rows prefixed by TraitID and TraitName). When the
        /// permutation test (par line ptLine: on, count, alpha) is on, its threshold replaces the LOD
        /// threshold and is written to the threshold file.
        /// </summary>
        private static void Scan1D(Job job, string name, string extR, string extQ, string extT, string[] head, List<Design> designs, List<string> traitNames,
            List<Point> points, double lod, ParFile par, int ptLine, bool permutation, Func<Design, Effect[]> scan, Func<Point, Effect, object[]> fields)
        {
            job.Progress(name + ": " + designs.Count + " trait(s), " + points.Count + " positions");
            StringBuilder r = job.Result(extR, head), q = job.Result(extQ, head);
            StringBuilder t = permutation ? job.Result(extT, "Threshold", "TraitID", "Permutations", "Alpha", "LOD") : null;
            for (int k = 0; k < designs.Count; k++)
            {
                Effect[] e = scan(designs[k]);
                double threshold = lod;
                if (t != null)
                {
                    int count = Math.Max(1, (int)par[ptLine, 1]);
                    threshold = designs[k].Threshold(count, par[ptLine, 2], d => scan(d).Max(x => x.Lod));
                    Job.Row(t, "Threshold", k + 1, count, par[ptLine, 2], threshold);
                    job.Progress(name + ": trait " + (k + 1) + " permutation threshold " + threshold.ToString("0.00", Job.Invariant));
                }
                object[] prefix = { k + 1, traitNames[k] };
                Emit(r, q, points, e.Select(x => x.Lod).ToArray(), threshold, points.Select((p, i) => prefix.Concat(fields(p, e[i])).ToArray()).ToList());
            }
        }

        /// <summary>A trait for the two-locus scan: BIP one design; MET one design per environment plus the mean last.</summary>
        private class Trait
        {
            public readonly string Name;
            public readonly List<Design> Designs;
            public readonly List<Cofactors> Cofactors;

            public Trait(string name, Design design, Cofactors cofactors)
            {
                Name = name;
                Designs = new List<Design> { design };
                Cofactors = new List<Cofactors> { cofactors };
            }

            public Trait(string name, List<Design> designs, double pin)
            {
                Name = name;
                Designs = designs;
                Cofactors = designs.Select(d => pin >= 0 ? d.Select(pin) : null).ToList();
            }

            /// <summary>LOD, PVE, AA, AD, DA, DD, LODae of a pair (MET: LOD summed over environments).</summary>
            public double[] Pair(Point p, Point q)
            {
                Effect[] e = Designs.Select((d, k) => d.Pair(p, q, Cofactors[k])).ToArray();
                Effect a = e[e.Length - 1];
                double lod = e.Length == 1 ? a.Lod : e.Take(e.Length - 1).Sum(x => x.Lod);
                return new double[] { lod, a.Pve, a[2], a[5], a[6], a[7], Math.Max(0, lod - a.Lod) * (e.Length == 1 ? 0 : 1) };
            }
        }

        /// <summary>
        /// Two-locus scan over every pair of grid points (coarsened to at most 150 points). R rows for
        /// every pair; Q rows for the best pair of each chromosome pair when it reaches the threshold.
        /// </summary>
        private static void Epistasis(Job job, string name, string extR, string extQ, Map map, double step, double threshold, List<Trait> traits)
        {
            List<Point> grid = Point.Grid(map, step);
            int every = (grid.Count + 149) / 150;
            grid = grid.Where((p, i) => i % every == 0).ToList();
            job.Progress(name + ": " + traits.Count + " trait(s), " + grid.Count * (grid.Count - 1) / 2 + " pairs of positions");
            StringBuilder r = job.Result(extR, headEPI), q = job.Result(extQ, headEPI);
            for (int k = 0; k < traits.Count; k++)
            {
                Dictionary<int, object[]> best = new Dictionary<int, object[]>();
                for (int i = 0; i < grid.Count; i++)
                {
                    for (int j = i + 1; j < grid.Count; j++)
                    {
                        Point a = grid[i], b = grid[j];
                        double[] v = traits[k].Pair(a, b);
                        object[] row = new object[] { k + 1, traits[k].Name, a.Chr + 1, a.Pos, map.Names[a.Left], map.Names[a.Right],
                            b.Chr + 1, b.Pos, map.Names[b.Left], map.Names[b.Right] }.Concat(v.Cast<object>()).ToArray();
                        Job.Row(r, row);
                        int key = a.Chr * map.ChrNames.Count + b.Chr;
                        if (v[0] >= threshold && (!best.ContainsKey(key) || (double)best[key][10] < v[0]))
                        {
                            best[key] = row;
                        }
                    }
                }
                foreach (int key in best.Keys.OrderBy(x => x))
                {
                    Job.Row(q, best[key]);
                }
            }
        }
    }
}
