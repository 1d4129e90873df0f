using System;
using System.Collections.Generic;

namespace ICIM
{
    /// <summary>
    /// Data of the 3-D epistasis surfaces (IMEPI, ICIMEPI) from Results/stem.rime or stem.rice.
    /// Layout: a heading line, then one line per scanned pair of positions:
    ///   0 TraitID, 1 TraitName, 2 Chr1, 3 Pos1, 4 LeftMarker1, 5 RightMarker1, 6 Chr2, 7 Pos2,
    ///   8 LeftMarker2, 9 RightMarker2, 10 LOD, 11 PVE, 12 EstAA, 13 EstAD, 14 EstDA, 15 EstDD,
    ///   16 LODae
    /// (13 to 15 are 0 without dominance, 16 is 0 except for MET). Chromosomes are 1-based
    /// indexes into the linkage map, positions raw map positions.
    /// </summary>
    public class Figures3D : FiguresBase
    {
        public List<EPIRData> dataLOD;
        public List<EPIRData> dataLODae;
        public List<EPIRData> dataAA;
        public List<EPIRData> dataAD;
        public List<EPIRData> dataDA;
        public List<EPIRData> dataDD;

        public Figures3D()
        {
            dataLOD = new List<EPIRData>();
            dataLODae = new List<EPIRData>();
            dataAA = new List<EPIRData>();
            dataAD = new List<EPIRData>();
            dataDA = new List<EPIRData>();
            dataDD = new List<EPIRData>();
        }

        /// <summary>
        /// Fills one entry per trait (TraitID 1 to traitNum) in each list; AD, DA and DD only with
        /// dominance, LODae only for MET.
        /// </summary>
        public override void Read()
        {
            List<string[]> rows = ReadRows(GetResultPath(methodName == "ICIMEPI" ? "rice" : "rime"));
            for (int t = 1; t <= traitNum; t++)
            {
                List<string[]> trait = rows.FindAll(r => Convert.ToInt32(r[0]) == t);
                string name = trait.Count > 0 ? trait[0][1] : "trait" + t;
                traitName.Add(name);
                // The scanned points: distinct (chromosome, position), by chromosome then position.
                SortedSet<Tuple<int, double>> set = new SortedSet<Tuple<int, double>>();
                foreach (string[] r in trait)
                {
                    set.Add(Tuple.Create(Convert.ToInt32(r[2]), ToDouble(r[3])));
                    set.Add(Tuple.Create(Convert.ToInt32(r[6]), ToDouble(r[7])));
                }
                List<Tuple<int, double>> points = new List<Tuple<int, double>>(set);
                dataLOD.Add(GetSurface(name, points, trait, 10));
                dataAA.Add(GetSurface(name, points, trait, 12));
                if (isDominance)
                {
                    dataAD.Add(GetSurface(name, points, trait, 13));
                    dataDA.Add(GetSurface(name, points, trait, 14));
                    dataDD.Add(GetSurface(name, points, trait, 15));
                }
                if (inputFileType == "met")
                {
                    dataLODae.Add(GetSurface(name, points, trait, 16));
                }
            }
        }

        private EPIRData GetSurface(string name, List<Tuple<int, double>> points, List<string[]> trait, int field)
        {
            EPIRData d = new EPIRData();
            int n = points.Count;
            d.traitName = name;
            d.chromosomeID = new int[n];
            d.position = new double[n];
            d.data = new double[n, n];
            for (int i = 0; i < n; i++)
            {
                d.chromosomeID[i] = points[i].Item1;
                d.position[i] = points[i].Item2;
            }
            for (int k = 0; k < trait.Count; k++)
            {
                int i = points.IndexOf(Tuple.Create(Convert.ToInt32(trait[k][2]), ToDouble(trait[k][3])));
                int j = points.IndexOf(Tuple.Create(Convert.ToInt32(trait[k][6]), ToDouble(trait[k][7])));
                double v = ToDouble(trait[k][field]);
                d.data[i, j] = v;
                d.data[j, i] = v;
                if (k == 0 || v > d.dataMAX)
                {
                    d.dataMAX = v;
                }
                if (k == 0 || v < d.dataMIN)
                {
                    d.dataMIN = v;
                }
            }
            return d;
        }
    }

    /// <summary>
    /// One trait's surface: data[i, j] is the value at scan points i and j; chromosomeID (1-based)
    /// and position give the points in map order.
    /// </summary>
    public class EPIRData
    {
        public string traitName;
        public double dataMAX;
        public double dataMIN;
        public int[] chromosomeID;
        public double[] position;
        public double[,] data;

        public EPIRData()
        {
            traitName = string.Empty;
            dataMAX = 0;
            dataMIN = 0;
            chromosomeID = new int[0];
            position = new double[0];
            data = new double[0, 0];
        }
    }
}
