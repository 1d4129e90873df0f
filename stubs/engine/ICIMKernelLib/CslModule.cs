// Part of the engine stand-in (see Engine.cs): chromosome segment line scans and thresholds.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// CSL (chromosome segment lines): each segment is tested on the line means of every trait, in
    /// each environment and on the mean over environments ("Mean", written as environment 0).
    /// </summary>
    public static class CslModule
    {
        public static void Run(Job job)
        {
            InputText input = new InputText(job.Input);
            int purpose = input.Int("purpose");
            int segments = input.Int("number of segments"), lines = input.Int("number of lines");
            if (purpose != 1)
            {
                Simulation.RunCSL(job, input, segments, lines);
                return;
            }
            int traits = input.Int("number of traits");
            int environments = input.Int("number of environments"), replications = input.Int("number of replications");
            Population population = new Population(input, segments, lines);
            population.ReadTraits(input, traits * environments * replications, lines);
            input.End();
            Methods(job, new ParFile(job.Par, 1, 2, 3, 3, 3, 3, 3), population, environments, replications);
        }

        /// <summary>
        /// SMA and RSTEP-LRT-ADD when par lines 1 and 2 switch them on, with their permutation tests on lines
        /// 4 and 5 (which a simulation's parameter file has not).
        /// </summary>
        public static void Methods(Job job, ParFile par, Population population, int environments, int replications)
        {
            List<Point> points = Enumerable.Range(0, population.Codes.Length).Select(s => new Point { Left = s, Right = s }).ToList();
            string[] head = { "TraitID", "TraitName", "Environment", "MarkerID", "Marker", "LOD", "PVE(%)", "Add" };
            if (par.On(1))
            {
                Method(job, "SMA", "rsm", "qsm", "tsm", head, population, environments, replications, points, par[1, 1], par, 4, d => null);
            }
            if (par.On(2))
            {
                // Stepwise regression picks the segments; each segment is then tested with the others' effects taken out.
                Method(job, "RSTEP-LRT-ADD", "ric", "qic", "tad", head, population, environments, replications, points, par[2, 1], par, 5, d => d.Select(par[2, 2]));
            }
        }

        /// <summary>Line means of trait t over the replications of environment e (e = -1: over all environments).</summary>
        private static double[] LineMeans(Population population, int t, int e, int environments, int replications)
        {
            IEnumerable<double[]> records = population.Traits.Skip(t * environments * replications).Take(environments * replications)
                .Where((r, i) => e < 0 || i / replications == e);
            return Enumerable.Range(0, population.Codes[0].Length).Select(line =>
            {
                double[] values = records.Select(r => r[line]).Where(v => !double.IsNaN(v)).ToArray();
                return values.Length > 0 ? values.Average() : double.NaN;
            }).ToArray();
        }

        private static void Method(Job job, string name, string extR, string extQ, string extT, string[] head, Population population, int environments,
            int replications, List<Point> points, double lod, ParFile par, int ptLine, Func<Design, Cofactors> cofactors)
        {
            int traits = population.Traits.Count / (environments * replications);
            job.Progress(name + ": " + traits + " trait(s) in " + environments + " environment(s), " + points.Count + " segments");
            StringBuilder r = job.Result(extR, head), q = job.Result(extQ, head);
            StringBuilder th = par.Lines > ptLine && par.On(ptLine) ? job.Result(extT, "Threshold", "TraitID", "Permutations", "Alpha", "LOD") : null;
            Func<Design, Effect[]> scan = d =>
            {
                Cofactors c = cofactors(d);
                return points.Select(p => d.Scan(p, c)).ToArray();
            };
            for (int t = 0; t < traits; t++)
            {
                string traitName = population.TraitNames[t * environments * replications];
                double threshold = lod;
                for (int e = -1; e < environments; e++)
                {
                    Design design = new Design(population, LineMeans(population, t, e, environments, replications), false);
                    if (e < 0 && th != null)
                    {
                        int count = Math.Max(1, (int)par[ptLine, 1]);
                        threshold = design.Threshold(count, par[ptLine, 2], d => scan(d).Max(x => x.Lod));
                        Job.Row(th, "Threshold", t + 1, count, par[ptLine, 2], threshold);
                    }
                    Effect[] effects = scan(design);
                    for (int s = 0; s < points.Count; s++)
                    {
                        object[] row = { t + 1, traitName, e + 1, s + 1, population.Names[s], effects[s].Lod, effects[s].Pve, effects[s][0] };
                        Job.Row(r, row);
                        if (effects[s].Lod >= threshold)
                        {
                            Job.Row(q, row);
                        }
                    }
                }
            }
        }
    }
}
