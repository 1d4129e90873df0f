// Part of the engine stand-in (see Engine.cs): readers of the parameter files.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// A parameter file as the program's *Par classes write it: head lines start with '!' in column 0,
    /// each data line holds its values first and a label after them. layout[i] = number of values line i
    /// must hold. Numbers use the current culture, as the *Par classes' Save and Read do.
    /// </summary>
    public class ParFile
    {
        private readonly List<double[]> rows = new List<double[]>();

        public ParFile(string path, params int[] layout)
        {
            string name = Path.GetFileName(path);
            if (!File.Exists(path))
            {
                throw new EngineException("parameter file " + name + " not found");
            }
            char[] separator = { ' ', '\t', '\r', '\n' };
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.IndexOf("!") == 0 || line.Trim() == string.Empty || rows.Count == layout.Length)
                {
                    continue;
                }
                string[] tokens = line.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                double[] values = new double[layout[rows.Count]];
                for (int i = 0; i < values.Length; i++)
                {
                    if (i >= tokens.Length || !double.TryParse(tokens[i], NumberStyles.Float, CultureInfo.CurrentCulture, out values[i]))
                    {
                        throw new EngineException(name + ": data line " + (rows.Count + 1) + " needs " + values.Length + " numbers");
                    }
                }
                rows.Add(values);
            }
            if (rows.Count < layout.Length)
            {
                throw new EngineException(name + ": " + layout.Length + " data lines expected, " + rows.Count + " found");
            }
        }

        public double this[int line, int value]
        {
            get { return rows[line][value]; }
        }

        /// <summary>Number of data lines (a simulation's parameter file has no permutation lines).</summary>
        public int Lines
        {
            get { return rows.Count; }
        }

        /// <summary>A method or permutation flag: only 1 is on, as ParBase.intBool reads it.</summary>
        public bool On(int line)
        {
            return rows[line][0] == 1;
        }
    }
}
