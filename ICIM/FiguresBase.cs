using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

namespace ICIM
{
    /// <summary>
    /// Base of the data behind a figure window. GetFiguresDataClass of an input file fills the
    /// fields, then Read parses the result files Results/stem.ext of the run. Result files are
    /// text with a heading line, fields separated by spaces or tabs, numbers in invariant form.
    /// </summary>
    public abstract class FiguresBase
    {
        public string projectPath;
        public string inputFileType;
        public string fileName;
        public string inputFilePARName;
        public string inputPathAbs;
        public string inputfilePathAbs;
        public string inputFilePARPathAbs;
        public string inputFileResultsPathAbs;
        public string methodName;
        /// <summary>
        /// 1 mapping, 2 simulation. A simulation's Q rows start with the simulation number, so
        /// then the Q table puts its Simulation column first (then TraitID, TraitName), where the
        /// forms read a Q row's trait name from column 2.
        /// </summary>
        public int mappingOrSimulation
        {
            get { return simulation; }
            set { simulation = value; SetSimulationColumn(); }
        }
        private int simulation;
        public int mappingPopulationType;
        public bool isDominance;
        public List<ChrData> linkage;
        public int traitNum;
        public int environmentNum;
        public List<string> familyName;
        public bool isThreshold;
        public double threshold;
        public double thresholdQTL;
        public double step;
        public List<string> traitName;
        public List<string> environmentName;
        protected char[] separator = { ' ', '\t', '\r', '\n' };

        public FiguresBase()
        {
            projectPath = string.Empty;
            inputFileType = string.Empty;
            fileName = string.Empty;
            inputFilePARName = string.Empty;
            inputPathAbs = string.Empty;
            inputfilePathAbs = string.Empty;
            inputFilePARPathAbs = string.Empty;
            inputFileResultsPathAbs = string.Empty;
            methodName = string.Empty;
            linkage = new List<ChrData>();
            familyName = new List<string>();
            traitName = new List<string>();
            environmentName = new List<string>();
        }

        public abstract void Read();

        protected virtual void SetSimulationColumn()
        {
        }

        /// <summary>
        /// Same path as FileBase.GetResultPath: the input's name up to its first '.', then ext.
        /// </summary>
        public string GetResultPath(string ext)
        {
            return Path.Combine(inputFileResultsPathAbs, fileName.Remove(fileName.IndexOf('.')) + "." + ext);
        }

        /// <summary>
        /// The columns every reader may fill. They are typed, so selections such as
        /// "Chromosome = 2" compare numbers (on string columns Mono's Select misses rows), and the
        /// invariant locale reads the numbers of the result files.
        /// </summary>
        protected void GetDataTable(ref DataTable table)
        {
            table.Locale = CultureInfo.InvariantCulture;
            table.Columns.Add("TraitID", typeof(int));
            table.Columns.Add("TraitName", typeof(string));
            table.Columns.Add("Chromosome", typeof(int));
            table.Columns.Add("Position", typeof(double));
            table.Columns.Add("MarkerID", typeof(int));
            table.Columns.Add("MarkerName", typeof(string));
            table.Columns.Add("LeftMarker", typeof(string));
            table.Columns.Add("RightMarker", typeof(string));
            string[] numbers = { "LOD", "LODa", "LODae", "PVE", "EstA", "EstD", "FreqDiff", "EffectF", "EffectM", "EffectFM",
                "Add1", "Add2", "Add3", "Add4", "Add5", "Add6", "Add7", "Add8" };
            for (int i = 0; i < numbers.Length; i++)
            {
                table.Columns.Add(numbers[i], typeof(double));
            }
            table.Columns.Add("Environment", typeof(int));
            table.Columns.Add("Simulation", typeof(int));
        }

        /// <summary>
        /// One name per TraitID from 1 to the largest, from the first row of that ID.
        /// </summary>
        protected List<string> GetTraitName(DataTable table)
        {
            List<string> list = new List<string>();
            int maxID = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row["TraitID"] != DBNull.Value)
                {
                    maxID = Math.Max(maxID, (int)row["TraitID"]);
                }
            }
            for (int i = 1; i <= maxID; i++)
            {
                DataRow[] rows = table.Select("TraitID = " + i);
                if (rows.Length > 0)
                {
                    list.Add(rows[0]["TraitName"].ToString());
                }
            }
            return list;
        }

        /// <summary>
        /// Entry i names environment i + 1.
        /// </summary>
        protected List<string> GetEnvironmentName()
        {
            List<string> list = new List<string>();
            for (int i = 1; i <= environmentNum; i++)
            {
                list.Add("Environment" + i);
            }
            return list;
        }

        /// <summary>
        /// The data lines of a result file split into fields, without its heading line; empty
        /// when the file is missing.
        /// </summary>
        protected List<string[]> ReadRows(string path)
        {
            List<string[]> rows = new List<string[]>();
            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path, System.Text.Encoding.Default);
                for (int i = 1; i < lines.Length; i++)
                {
                    string[] items = lines[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length > 0)
                    {
                        rows.Add(items);
                    }
                }
            }
            return rows;
        }

        protected double ToDouble(string s)
        {
            return Convert.ToDouble(s, CultureInfo.InvariantCulture);
        }
    }
}
