// Part of the engine stand-in (see Engine.cs): readers of the input files.
namespace ICIMKernelLib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// An input or parameter file as the program's parsers see it: lines trimmed, empty lines and lines
    /// starting with '!' skipped, tokens split on spaces and tabs.
    /// </summary>
    public class InputText
    {
        private static readonly char[] separator = { ' ', '\t', '\r', '\n' };
        private readonly string name;
        private readonly List<string[]> lines = new List<string[]>();
        private readonly List<int> lineNumbers = new List<int>();
        private int next;

        public InputText(string path)
        {
            name = Path.GetFileName(path);
            if (!File.Exists(path))
            {
                throw new EngineException(name + " not found");
            }
            string[] text = File.ReadAllLines(path);
            for (int i = 0; i < text.Length; i++)
            {
                string line = text[i].Trim();
                if (line.Length > 0 && !line.StartsWith("!"))
                {
                    lines.Add(line.Split(separator, StringSplitOptions.RemoveEmptyEntries));
                    lineNumbers.Add(i + 1);
                }
            }
        }

        public EngineException Fail(string message)
        {
            int at = Math.Min(next, lines.Count) - 1;
            return new EngineException(name + (at >= 0 ? ", line " + lineNumbers[at] : "") + ": " + message);
        }

        public string[] Line()
        {
            if (next >= lines.Count)
            {
                next++;
                throw Fail("the file ends early");
            }
            return lines[next++];
        }

        public int Int(string what)
        {
            return Int(Line(), 0, what);
        }

        public int Int(string[] tokens, int index, string what)
        {
            int value;
            if (index >= tokens.Length || !int.TryParse(tokens[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw Fail(what + " must be an integer");
            }
            return value;
        }

        public double Number(string[] tokens, int index, string what)
        {
            double value;
            if (index >= tokens.Length || !IsNumber(tokens[index], out value))
            {
                throw Fail(what + " must be a number");
            }
            return value;
        }

        public static bool IsNumber(string token, out double value)
        {
            return double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// count records "name v1 ... vN": a line whose first token is not a number starts a record,
        /// lines starting with a number continue it (wrapped rows).
        /// </summary>
        public List<string[]> Records(int count, int values, string what)
        {
            List<string[]> records = new List<string[]>();
            double dummy;
            for (int r = 0; r < count; r++)
            {
                List<string> record = new List<string>(Line());
                if (IsNumber(record[0], out dummy))
                {
                    throw Fail(what + " " + (r + 1) + " must start with a name");
                }
                while (next < lines.Count && IsNumber(lines[next][0], out dummy))
                {
                    record.AddRange(lines[next++]);
                }
                if (record.Count != values + 1)
                {
                    throw Fail(what + " " + record[0] + " has " + (record.Count - 1) + " values, not " + values);
                }
                records.Add(record.ToArray());
            }
            return records;
        }

        /// <summary>Takes the last count lines off the file (a CSL simulation's QTL information).</summary>
        public List<string[]> Tail(int count)
        {
            if (lines.Count - next < count)
            {
                throw Fail("the file ends early");
            }
            List<string[]> tail = lines.GetRange(lines.Count - count, count);
            lines.RemoveRange(lines.Count - count, count);
            return tail;
        }

        public void End()
        {
            if (next < lines.Count)
            {
                next++;
                throw Fail("more lines than the header announces");
            }
        }
    }

    /// <summary>Linkage map: chromosomes in file order, markers in genome order, positions cumulative.</summary>
    public class Map
    {
        public readonly List<string> ChrNames = new List<string>();
        public readonly List<string> Names = new List<string>();
        public readonly List<int> Chr = new List<int>();
        public readonly List<double> Pos = new List<double>();

        /// <summary>Chromosome lines "name count", then marker lines "name chrID position" (spaceType 1: intervals).</summary>
        public Map(InputText input, int chromosomes, int spaceType)
        {
            List<int> counts = new List<int>();
            for (int c = 0; c < chromosomes; c++)
            {
                string[] line = input.Line();
                ChrNames.Add(line[0]);
                counts.Add(input.Int(line, 1, "number of markers of " + line[0]));
            }
            for (int c = 0; c < chromosomes; c++)
            {
                double position = 0;
                for (int m = 0; m < counts[c]; m++)
                {
                    string[] line = input.Line();
                    if (input.Int(line, 1, "chromosome of " + line[0]) != c + 1)
                    {
                        throw input.Fail("marker " + line[0] + " is not on chromosome " + (c + 1));
                    }
                    double value = input.Number(line, 2, "position of " + line[0]);
                    position = spaceType == 1 ? (m == 0 ? value : position + value) : value;
                    if (m > 0 && position < Pos[Pos.Count - 1])
                    {
                        throw input.Fail("marker " + line[0] + " is placed before the marker above it");
                    }
                    Names.Add(line[0]);
                    Chr.Add(c);
                    Pos.Add(position);
                }
            }
            if (Names.Count == 0)
            {
                throw input.Fail("the map has no markers");
            }
        }

        public int Count
        {
            get { return Names.Count; }
        }
    }

    /// <summary>Genotype records of a map's markers and trait records over the same individuals.</summary>
    public class Population
    {
        public readonly int[][] Codes;
        public readonly List<string> Names = new List<string>();
        public readonly List<string> TraitNames = new List<string>();
        public readonly List<double[]> Traits = new List<double[]>();

        public Population(InputText input, int markers, int individuals)
        {
            List<string[]> records = input.Records(markers, individuals, "genotype record");
            Codes = new int[markers][];
            for (int m = 0; m < markers; m++)
            {
                Codes[m] = new int[individuals];
                Names.Add(records[m][0]);
                for (int i = 0; i < individuals; i++)
                {
                    Codes[m][i] = input.Int(records[m], i + 1, "genotype of " + records[m][0]);
                }
            }
        }

        /// <summary>A simulated population: codes[marker][individual].</summary>
        public Population(int[][] codes, List<string> names)
        {
            Codes = codes;
            Names.AddRange(names);
        }

        /// <summary>Trait records; a value that is not a number is a missing phenotype (NaN).</summary>
        public void ReadTraits(InputText input, int traits, int individuals)
        {
            foreach (string[] record in input.Records(traits, individuals, "phenotype record"))
            {
                double[] values = new double[individuals];
                for (int i = 0; i < individuals; i++)
                {
                    if (!InputText.IsNumber(record[i + 1], out values[i]))
                    {
                        values[i] = double.NaN;
                    }
                }
                TraitNames.Add(record[0]);
                Traits.Add(values);
            }
        }

        /// <summary>Heterozygotes (1) and both homozygotes (2, 0) present: dominance effects are estimable.</summary>
        public bool HasDominance()
        {
            bool het = false, aa = false, bb = false;
            foreach (int[] marker in Codes)
            {
                foreach (int code in marker)
                {
                    het |= code == 1;
                    aa |= code == 2;
                    bb |= code == 0;
                }
            }
            return het && aa && bb;
        }
    }
}
