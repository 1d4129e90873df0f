// Stand-in for the engine's computation library (ICIMKernelLib.dll). Engine.Run is the whole program
// behind "ICIMEngine.exe ICIM.mio": it reads the control file in the working folder, then the input and
// the parameter file it names, prints progress lines and writes <stem>.<ext> result files there.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>A malformed control, parameter or input file: reported on stderr, no result written.</summary>
    public class EngineException : Exception
    {
        public EngineException(string message) : base(message) { }
    }

    public static class Engine
    {
        public static int Run(string[] args, TextWriter output, TextWriter error)
        {
            try
            {
                if (args.Length != 1)
                {
                    throw new EngineException("usage: ICIMEngine <control file>");
                }
                Job job = new Job(args[0], output);
                output.WriteLine("Module " + job.Module + ", input " + job.Input);
                switch (job.Module)
                {
                    case "bip": QtlModules.RunBIP(job); break;
                    case "met": QtlModules.RunMET(job); break;
                    case "nam": QtlModules.RunNAM(job); break;
                    case "sdl": QtlModules.RunSDL(job); break;
                    case "csl": CslModule.Run(job); break;
                    case "aov": AovModule.Run(job); break;
                    default: throw new EngineException("module '" + job.Module + "' is not computed by this engine");
                }
                job.WriteAll();
                output.WriteLine("Run complete.");
                return 0;
            }
            catch (Exception e) when (e is EngineException || e is IOException || e is UnauthorizedAccessException)
            {
                error.WriteLine("Error: " + e.Message);
                return 1;
            }
        }
    }

    /// <summary>
    /// One run: the control file's key=value lines (software, module, input, par, log, resultsStem) and
    /// the result files, kept in memory until every computation has succeeded.
    /// </summary>
    public class Job
    {
        public static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        public readonly string Module, Input, Par, Stem;
        private readonly TextWriter output;
        private readonly List<KeyValuePair<string, StringBuilder>> results = new List<KeyValuePair<string, StringBuilder>>();
        private readonly List<KeyValuePair<string, StringBuilder>> run = new List<KeyValuePair<string, StringBuilder>>();

        /// <summary>Number of runs of a simulation input (0 for a mapping input): results then gather run by run.</summary>
        public int Runs;

        public Job(string controlPath, TextWriter output)
        {
            this.output = output;
            if (!File.Exists(controlPath))
            {
                throw new EngineException("control file " + controlPath + " not found");
            }
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(controlPath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            Module = Key(keys, "module").ToLowerInvariant();
            Input = Key(keys, "input");
            Par = Key(keys, "par");
            Stem = Key(keys, "resultsStem");
        }

        private static string Key(Dictionary<string, string> keys, string name)
        {
            string value;
            if (!keys.TryGetValue(name, out value) || value.Length == 0)
            {
                throw new EngineException("control file has no '" + name + "' line");
            }
            return value;
        }

        public void Progress(string message)
        {
            output.WriteLine(message);
            output.Flush();
        }

        /// <summary>Starts the result file <stem>.<ext> (ext "_...": <stem>_...) with its header line.</summary>
        public StringBuilder Result(string ext, params string[] header)
        {
            StringBuilder text = new StringBuilder();
            text.Append(string.Join("\t", header)).Append("\r\n");
            (Runs > 0 && ext[0] != '_' ? run : results).Add(new KeyValuePair<string, StringBuilder>(ext, text));
            return text;
        }

        /// <summary>
        /// Ends simulation run number: a Q file (QTL found, extension q...) keeps every run's rows with the
        /// run's number as their first field; any other file keeps the first run's rows, and its heading
        /// line says so.
        /// </summary>
        public void EndRun(int number)
        {
            foreach (KeyValuePair<string, StringBuilder> result in run)
            {
                bool q = result.Key[0] == 'q';
                if (number > 1 && !q)
                {
                    continue;
                }
                string[] lines = result.Value.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (number == 1)
                {
                    string head = q ? "Simulation\t" + lines[0] : lines[0] + "\t! simulation 1 of " + Runs;
                    results.Add(new KeyValuePair<string, StringBuilder>(result.Key, new StringBuilder(head + "\r\n")));
                }
                StringBuilder text = results.Find(r => r.Key == result.Key).Value;
                for (int i = 1; i < lines.Length; i++)
                {
                    text.Append(q ? number + "\t" : "").Append(lines[i]).Append("\r\n");
                }
            }
            run.Clear();
        }

        public static void Row(StringBuilder text, params object[] fields)
        {
            string[] cells = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                cells[i] = fields[i] is double ? ((double)fields[i]).ToString("0.0000", Invariant) : Convert.ToString(fields[i], Invariant);
            }
            text.Append(string.Join("\t", cells)).Append("\r\n");
        }

        public void WriteAll()
        {
            foreach (KeyValuePair<string, StringBuilder> result in results)
            {
                string name = Stem + (result.Key[0] == '_' ? "" : ".") + result.Key;
                File.WriteAllText(name, result.Value.ToString(), Encoding.ASCII);
                Progress("Wrote " + name);
            }
        }
    }
}
