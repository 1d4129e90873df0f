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

        /// <summary>Starts the result file <stem>.<ext> with its header line.</summary>
        public StringBuilder Result(string ext, params string[] header)
        {
            StringBuilder text = new StringBuilder();
            text.Append(string.Join("\t", header)).Append("\r\n");
            results.Add(new KeyValuePair<string, StringBuilder>(ext, text));
            return text;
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
                string name = Stem + "." + result.Key;
                File.WriteAllText(name, result.Value.ToString(), Encoding.ASCII);
                Progress("Wrote " + name);
            }
        }
    }
}
