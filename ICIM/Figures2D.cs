/*
 * Loads QTL result files into two DataTables and serves per-chromosome position and LOD arrays for
 * plotting. Read picks a population-specific reader from inputFileType, and each reader picks
 * files through GetResultPath from methodName. R-keyed files go into dataR and q-keyed files into
 * dataQ, one row per non-empty data line. Field positions in those lines depend on population,
 * method, mappingOrSimulation, isDominance and mappingPopulationType. After loading, Read sets
 * traitName and environmentName, and GetMaxLod, GetTraitData, GetLOD and GetQTL then query the
 * tables by column name, giving zero or empty results until Read has filled them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.IO;
		//现在的作图数据结构中，R数据和Q数据都有一个DataTable
		//对于露地番茄这种简单的作图，用两个矩阵就能解决了
		//但是对于有QExQ或者QenvexQ作图，形成的数据矩阵会比较复杂
		//因此采用DataTable的办法
namespace ICIM
{
    /// <summary>
    /// Read takes every choice from the inherited settings inputFileType, methodName,
    /// mappingOrSimulation, isDominance, mappingPopulationType and separator, so those must hold
    /// the intended values before Read is called.
    /// </summary>
    public class Figures2D:FiguresBase
    {
        /// <summary>
        /// Filled from the r-keyed result files (rsm, rim, ric, rsg); GetMaxLod, GetTraitData and
        /// GetLOD read only this table, and traitName is derived from it.
        /// </summary>
        public DataTable dataR;//用于保存结果矩阵（包括ACS的主效加性、显性及A×E、D×E效应）结果相当于THIN MATRIX
        /// <summary>
        /// Filled from the q-keyed result files (qsm, qim, qic, qsg); GetQTL and
        /// SetSimulationColumn use only this table, and only this table receives Simulation values,
        /// which the BIP readers write when mappingOrSimulation is not 1.
        /// </summary>
        public DataTable dataQ;//用于保存结果矩阵（包括ACS的主效加性、显性及A×E、D×E效应）
        /// <summary>
        /// Both tables start empty and each is passed by reference to GetDataTable. The readers
        /// below assign cells by column name, and the DataRow indexer throws ArgumentException for
        /// an unknown name, so every column a reader writes must exist in the table once this setup
        /// has run.
        /// </summary>
        public Figures2D()
        {
            dataR = new DataTable();
            dataQ = new DataTable();
            GetDataTable(ref dataR);
            GetDataTable(ref dataQ);
        }

        /// <summary>
        /// Moves dataQ's Simulation column to the front when mappingOrSimulation is 2 and to the
        /// end otherwise. SetOrdinal only reorders columns, so loaded rows keep their values, and
        /// the query methods, which look up ordinals by name on every call, are not disturbed.
        /// </summary>
        protected override void SetSimulationColumn()
        {
            dataQ.Columns["Simulation"].SetOrdinal(mappingOrSimulation == 2 ? 0 : dataQ.Columns.Count - 1);
        }
        //这里有一些比较啰嗦的代码，主要是由于结果文件中表头名字不一样无法使用作图代码。
        public override void Read()
        {
            // inputFileType is matched exactly and case-sensitively; a value matching no branch
            // loads nothing, yet the names below are still computed from the unchanged tables.
            // Rows are appended and neither table is cleared first, so calling Read twice adds a
            // second copy of every row.
            if (inputFileType == "bip")
            {
                ReadBIP();
            }
            else if (inputFileType == "csl")
            {
                ReadCSL();
            }
            else if (inputFileType == "met")
            {
                ReadMET();
            }
            else if (inputFileType == "nam")
            {
                ReadNAM();
            }
            else if (inputFileType == "sdl")
            {
                ReadSDL();
            }
            else if (inputFileType == "cdq")
            {
                ReadCDQ();
            }
            else if (inputFileType == "plq")
            {
                ReadPLQ();
            }
            // Runs after the reader so GetTraitName sees the loaded dataR rows; dataQ plays no
            // part in the trait name.
            traitName=GetTraitName(dataR);
            environmentName = GetEnvironmentName();//Environment与环境不同
        }
        /// <summary>
        /// 面向DataTable的读取方式
        /// </summary>
        /// <returns></returns>
        public double GetMaxLod()
        {
            // An empty flag list switches off the chromosome filter in the overload below, so the
            // maximum covers every dataR row.
            return GetMaxLod(new List<bool>());
        }
        /// <summary>
        /// Scans dataR for the largest LOD, optionally limited to chromosomes whose flag is true,
        /// where chromosome n reads ch[n - 1]. The running maximum starts at 0, so an empty table
        /// or all-negative LODs return 0. Example: ch = {true, false} with rows (chromosome 1, LOD
        /// 3.2) and (chromosome 2, LOD 5.1) returns 3.2, while an empty ch returns 5.1.
        /// </summary>
        public double GetMaxLod(List<bool> ch)
        {
            double maxLod = 0;
            #region 计算Ymax以方面统一
            // Stays -1 when the column is absent; ItemArray[-1] then throws inside the per-row
            // try, every row is skipped and the method returns 0.
            int colLOD = -1;
            int colChr = -1;
            for (int i = 0; i < dataR.Columns.Count; i++)
            {
                if (dataR.Columns[i].ColumnName == "LOD")
                {
                    colLOD = i;
                }
                if (dataR.Columns[i].ColumnName == "Chromosome")
                {
                    colChr = i;
                }
            }
            for (int i = 0; i < dataR.Rows.Count; i++)
            {
                // A chromosome number of 0, a negative one, or one larger than ch.Count makes ch[j
                // - 1] throw ArgumentOutOfRangeException, which the empty catch swallows, so such
                // rows are left out of the maximum.
                if (ch.Count > 0)
                {
                    try
                    {
                        // Convert.ToInt32 throws for DBNull or non-numeric text, and the catch
                        // then drops that row as well.
                        int j = Convert.ToInt32(dataR.Rows[i].ItemArray[colChr]);
                        if (ch[j - 1])
                        {
                            double dtemp = Convert.ToDouble(dataR.Rows[i].ItemArray[colLOD]);
                            // Strict comparison means an equal LOD does not replace the current
                            // maximum, which leaves the returned value the same.
                            if (maxLod < dtemp)
                            {
                                maxLod = dtemp;
                            }
                        }
                    }
                    catch
                    { }
                }
                else
                {
                    try
                    {
                        // Same LOD conversion without the chromosome check; a cell that cannot be
                        // converted is skipped rather than counted as 0.
                        double dtemp = Convert.ToDouble(dataR.Rows[i].ItemArray[colLOD]);
                        if (maxLod < dtemp)
                        {
                            maxLod = dtemp;
                        }
                    }
                    catch
                    { }
                }
            }
            #endregion
            return maxLod;
        }
        /// <summary>
        /// 获得本作图数据表的表型名字
        /// </summary>
        /// <returns></returns>
        public List<string> GetTraitData()
        {
            // Builds the list in TraitID order from 1 up to the largest TraitID found, taking each
            // name from the first dataR row with that ID. IDs with no rows are skipped, so the
            // list can be shorter than the largest ID. Example: rows with TraitIDs 1, 1, 3 named
            // "a", "a", "c" give traitNum 3, no match for 2, and the list ["a", "c"].
            List<string> list = new List<string>();
            // -1 marks an absent column; without a TraitID column every conversion below fails,
            // traitNum stays 0 and an empty list is returned.
            int colTraitID = -1;
            int colTraitName = -1;
            int traitNum;
            for (int i = 0; i < dataR.Columns.Count; i++)
            {
                if (dataR.Columns[i].ColumnName == "TraitID")
                {
                    colTraitID = i;
                }
                if (dataR.Columns[i].ColumnName == "TraitName")
                {
                    colTraitName = i;
                }
            }
            #region 获得表型数目traitNum(ACS)
            // Only positive IDs can raise traitNum, so an empty table, or one whose IDs are all 0
            // or negative, yields an empty list.
            traitNum = 0;
            for (int i = 0; i < dataR.Rows.Count; i++)
            {
                try
                {
                    int j = Convert.ToInt32(dataR.Rows[i].ItemArray[colTraitID]);
                    if (traitNum < j)
                    {
                        traitNum = j;
                    }
                }
                catch
                { }
            }
            for (int i = 1; i <= traitNum; i++)
            {
                // The filter uses DataTable expression syntax and compares against the TraitID
                // column's type; with no primary key, Select returns matching rows in the order
                // they were added.
                string filter = "TraitID = " + Convert.ToString(i);
                DataRow[] Rows = dataR.Select(filter);
                if (Rows.Length == 0)
                {
                    continue;
                }
                // This lookup is not inside a try, unlike the ID scan above, so dataR must contain
                // a TraitName column whenever any TraitID matches.
                string traitName = Rows[0].ItemArray[colTraitName].ToString();
                list.Add(traitName);
            }
            #endregion
            return list;
        }
        /// <summary>
        /// 获得本作图数据指定表型的LOD
        /// </summary>
        /// <param name="LOD"></param>
        /// <param name="traitNum"></param>
        public void GetLOD(int chrID, ref double[] Position, ref List<double[]> LOD, int traitNum)
        {
            // For chromosome chrID, returns one LOD array per TraitID from 1 to traitNum, in dataR
            // row order, and one shared Position array built from trait 1's rows only. A trait's
            // LOD values line up with Position index by index only when it has the same rows in
            // the same order as trait 1. A trait with no rows on the chromosome still gets an
            // empty array in its slot; with traitNum below 1 the list is empty and Position keeps
            // the caller's value.
            LOD = new List<double[]>();
            #region 获得作图数据中所有表型的LOD值(ACS)
            // Ordinals are found by name on each call; an absent column leaves -1, every
            // conversion using it falls into its catch, and the affected entries stay 0.0.
            int colPosition = -1;
            int colLOD = -1;
            for (int i = 0; i < dataR.Columns.Count; i++)
            {
                if (dataR.Columns[i].ColumnName == "Position")
                {
                    colPosition = i;
                }
                if (dataR.Columns[i].ColumnName == "LOD")
                {
                    colLOD = i;
                }
            }
            // Narrows to the chromosome first and copies those rows into a schema-only Clone, so
            // each per-trait Select below scans only that chromosome. Example: chrID 3 keeps only
            // rows whose Chromosome equals 3.
            string Filter = "Chromosome = " + Convert.ToString(chrID);
            DataRow[] Rows = this.dataR.Select(Filter);
            DataTable tableTemp = dataR.Clone();
            for (int i = 0; i < Rows.Length; i++)
            {
                // Rows.Add with the value array creates new rows in tableTemp, leaving dataR
                // untouched.
                tableTemp.Rows.Add(Rows[i].ItemArray);
            }
            for (int i = 1; i <= traitNum; i++)
            {
                string filter = "TraitID = " + Convert.ToString(i);
                DataRow[] rows = tableTemp.Select(filter);
                // Positions come from trait 1 only; if trait 1 has no rows on this chromosome,
                // Position becomes an empty array even when other traits have rows.
                if (i == 1)
                {
                    Position = new double[rows.Length];
                    for (int j = 0; j < rows.Length; j++)
                    {
                        try
                        {
                            // A cell that fails to convert leaves 0.0 at its index instead of
                            // being dropped, so Position keeps one entry per selected row.
                            Position[j] = Convert.ToDouble(rows[j].ItemArray[colPosition]);
                        }
                        catch
                        { }
                    }
                }
                double[] lodArray = new double[rows.Length];
                for (int j = 0; j < rows.Length; j++)
                {
                    try
                    {
                        lodArray[j] = Convert.ToDouble(rows[j].ItemArray[colLOD]);
                    }
                    catch
                    { }
                }
                // Appended in TraitID order, so LOD[k] belongs to TraitID k + 1.
                LOD.Add(lodArray);
            }
            #endregion
        }
        /// <summary>
        /// Works like GetLOD but reads dataQ and returns a separate Position array for each trait,
        /// so each pair Position[k] and LOD[k] has its own length and needs no alignment with trait
        /// 1. Both lists are replaced on every call, never appended to, and with traitNum below 1
        /// both come back empty.
        /// </summary>
        public void GetQTL(int chrID, ref List<double[]> Position, ref List<double[]> LOD, int traitNum)
        {
            Position = new List<double[]>();
            LOD = new List<double[]>();
            #region 获得所有表型的QTL作图数据(ACS)
             string filter;
             int colPosition = -1;
             int colLOD = -1;
             for (int i = 0; i < dataQ.Columns.Count; i++)
             {
                 if (dataQ.Columns[i].ColumnName == "Position")
                 {
                     colPosition = i;
                 }
                 if (dataQ.Columns[i].ColumnName == "LOD")
                 {
                     colLOD = i;
                 }
             }
             // Same chromosome-first narrowing into a schema-only clone as in GetLOD, applied to
             // dataQ.
             filter = "Chromosome = " + Convert.ToString(chrID);
             DataRow[] Rows = this.dataQ.Select(filter);
             DataTable tableTemp = dataQ.Clone();
             for (int i = 0; i < Rows.Length; i++)
             {
                 tableTemp.Rows.Add(Rows[i].ItemArray);
             }
             for (int i = 1; i <= traitNum; i++)
             {
                 string filter2 = "TraitID = " + Convert.ToString(i);
                 DataRow[] rows = tableTemp.Select(filter2);
                 double[] posArray = new double[rows.Length];
                 double[] lodArray = new double[rows.Length];
                 // Position and LOD share one try: if the position fails to convert, the LOD is
                 // never attempted and both stay 0.0 at that index; if only the LOD fails, the
                 // position is kept with a 0.0 LOD.
                 for (int j = 0; j < rows.Length; j++)
                 {
                     try
                     {
                         posArray[j] = Convert.ToDouble(rows[j].ItemArray[colPosition]);
                         lodArray[j] = Convert.ToDouble(rows[j].ItemArray[colLOD]);
                     }
                     catch
                     { }
                 }
                 Position.Add(posArray);
                 LOD.Add(lodArray);
             }
            #endregion
        }
              #region each read()
        //现在仅保持分离群体数据类型BIP的读取-》CSL群体-》MET群体-》Backcross群体(NAM)相对统一
        //而对于对于编辑过的结果，读取时也做出了正确的支持。
        //这几个结果文件表头问题已经格式化。
        //同上做出处理，NAM群体

        private void ReadBIP()
        {
            // Each method branch reads up to two files, the r-keyed one into dataR and the q-keyed
            // one into dataQ. A file that does not exist is skipped without error, so either table
            // can stay empty, and method names other than the four handled here load nothing.
            if (methodName == "SMA")
            {
                string ResultPathSMAR = GetResultPath("rsm");
                if (File.Exists(ResultPathSMAR))
                {
                    #region R
                    string[] ResultSMAR = File.ReadAllLines(ResultPathSMAR, Encoding.Default);
                    // The whole file is read at once; starting at 1 means the first line, the
                    // header, is never parsed.
                    for (int i = 1; i < ResultSMAR.Length; i++)
                    {
                        // RemoveEmptyEntries collapses runs of separators, so fields are counted
                        // as non-empty tokens: a blank line yields none and is skipped, and an
                        // empty field between two separators would move every later field one
                        // place left. A line with fewer tokens than the highest index used below
                        // throws IndexOutOfRangeException, which is not caught here and ends Read.
                        string[] Rec = ResultSMAR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        //现状是，SMA-F2和SMA-CSL的显性效应时放到JXB的第13列，而现在将显性效应参数放到JXB结果的第10列（注释的表头也需要更正）
                        //这种做法有一个弊端，就是会造成文件结构的不统一（10列有显性效应，11列没有）。这里的做法是正确读取显性结果
                        DataRow dr = dataR.NewRow();
                        // The split text is assigned as is; for a column of non-string type,
                        // DataRow converts the text on assignment and throws ArgumentException
                        // when it cannot.
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        // MarkerID is the line index, counting the header as 0, not a field from
                        // the file; blank lines still advance i, so IDs can skip numbers. Example:
                        // the third line after the header gets MarkerID 3.
                        dr["MarkerID"] = i;
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["PVE"] = Rec[6];
                        dr["EstA"] = Rec[7];
                        // EstD from field 8 is written only when mappingOrSimulation is 1 and
                        // isDominance is set; otherwise the cell is left unassigned.
                        if (mappingOrSimulation == 1 && isDominance)
                        {
                            dr["EstD"] = Rec[8];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathSMAQ = GetResultPath("qsm");
                if (File.Exists(ResultPathSMAQ))
                {
                    #region Q
                    string[] ResultSMAQ = File.ReadAllLines(ResultPathSMAQ, Encoding.Default);
                    for (int i = 1; i < ResultSMAQ.Length; i++)
                    {
                        string[] Rec = ResultSMAQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        // When mappingOrSimulation is 1, the Q line has the same layout as the R
                        // line; otherwise field 0 holds the Simulation index, every later field
                        // moves up by one, and no EstD is read.
                        if (mappingOrSimulation == 1)
                        {
                            dr["TraitID"] = Rec[0];
                            dr["TraitName"] = Rec[1];
                            dr["Chromosome"] = Rec[2];
                            dr["Position"] = Rec[3];
                            dr["MarkerID"] = i;
                            dr["MarkerName"] = Rec[4];
                            dr["LOD"] = Rec[5];
                            dr["PVE"] = Rec[6];
                            dr["EstA"] = Rec[7];
                            if (mappingOrSimulation == 1 && isDominance)
                            {
                                dr["EstD"] = Rec[8];
                            }
                        }
                        else
                        {
                            // Example of the shift: TraitID comes from field 1 instead of field 0,
                            // and EstA from field 8 instead of 7.
                            dr["Simulation"] = Rec[0];
                            dr["TraitID"] = Rec[1];
                            dr["TraitName"] = Rec[2];
                            dr["Chromosome"] = Rec[3];
                            dr["Position"] = Rec[4];
                            dr["MarkerID"] = i;
                            dr["MarkerName"] = Rec[5];
                            dr["LOD"] = Rec[6];
                            dr["PVE"] = Rec[7];
                            dr["EstA"] = Rec[8];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "IMADD")
            {
                string ResultPathIMADDR = GetResultPath("rim");
                if (File.Exists(ResultPathIMADDR))
                {
                    #region R
                    string[] ResultIMADDR = File.ReadAllLines(ResultPathIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultIMADDR.Length; i++)
                    {
                        string[] Rec = ResultIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        // IMADD R rows skip fields 4 and 5, which the Q reader stores as
                        // LeftMarker and RightMarker, and take LOD, PVE and EstA from fields 6 to
                        // 8; MarkerID is not set. This layout is used whatever value
                        // mappingOrSimulation has.
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LOD"] = Rec[6];
                        dr["PVE"] = Rec[7];
                        dr["EstA"] = Rec[8];

                        if (mappingOrSimulation == 1 && isDominance)
                        {
                            // EstD comes from field 9 under the same condition as in the SMA
                            // branch.
                            dr["EstD"] = Rec[9];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathIMADDQ = GetResultPath("qim");
                if (File.Exists(ResultPathIMADDQ))
                {
                    #region Q
                    string[] ResultIMADDQ = File.ReadAllLines(ResultPathIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        // Q rows with mappingOrSimulation 1 add LeftMarker and RightMarker from
                        // fields 4 and 5; otherwise the Simulation index in field 0 shifts every
                        // later field up by one, so EstA comes from field 9 and EstD is not read.
                        if (mappingOrSimulation == 1)
                        {
                            dr["TraitID"] = Rec[0];
                            dr["TraitName"] = Rec[1];
                            dr["Chromosome"] = Rec[2];
                            dr["Position"] = Rec[3];
                            dr["LeftMarker"] = Rec[4];
                            dr["RightMarker"] = Rec[5];
                            dr["LOD"] = Rec[6];
                            dr["PVE"] = Rec[7];
                            dr["EstA"] = Rec[8];
                            if (mappingOrSimulation == 1 && isDominance)
                            {
                                dr["EstD"] = Rec[9];
                            }
                        }
                        else
                        {
                            dr["Simulation"] = Rec[0];
                            dr["TraitID"] = Rec[1];
                            dr["TraitName"] = Rec[2];
                            dr["Chromosome"] = Rec[3];
                            dr["Position"] = Rec[4];
                            dr["LeftMarker"] = Rec[5];
                            dr["RightMarker"] = Rec[6];
                            dr["LOD"] = Rec[7];
                            dr["PVE"] = Rec[8];
                            dr["EstA"] = Rec[9];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "ICIMADD")
            {
                // Same field layout as the IMADD branch above; only the result keys ric and qic
                // differ.
                string ResultPathICIMADDR = GetResultPath("ric");
                if (File.Exists(ResultPathICIMADDR))
                {
                    #region R
                    string[] ResultICIMADDR = File.ReadAllLines(ResultPathICIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDR.Length; i++)
                    {
                        string[] Rec = ResultICIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LOD"] = Rec[6];
                        dr["PVE"] = Rec[7];
                        dr["EstA"] = Rec[8];
                        if (mappingOrSimulation == 1 && isDominance)
                        {
                            dr["EstD"] = Rec[9];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathICIMADDQ = GetResultPath("qic");
                if (File.Exists(ResultPathICIMADDQ))
                {
                    #region Q
                    string[] ResultICIMADDQ = File.ReadAllLines(ResultPathICIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultICIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        // Same mappingOrSimulation switch as the IMADD Q rows: the unshifted
                        // layout when it is 1, and a Simulation field in front otherwise.
                        if (mappingOrSimulation == 1)
                        {
                            dr["TraitID"] = Rec[0];
                            dr["TraitName"] = Rec[1];
                            dr["Chromosome"] = Rec[2];
                            dr["Position"] = Rec[3];
                            dr["LeftMarker"] = Rec[4];
                            dr["RightMarker"] = Rec[5];
                            dr["LOD"] = Rec[6];
                            dr["PVE"] = Rec[7];
                            dr["EstA"] = Rec[8];
                            if (mappingOrSimulation == 1 && isDominance)
                            {
                                dr["EstD"] = Rec[9];
                            }
                        }
                        else
                        {
                            dr["Simulation"] = Rec[0];
                            dr["TraitID"] = Rec[1];
                            dr["TraitName"] = Rec[2];
                            dr["Chromosome"] = Rec[3];
                            dr["Position"] = Rec[4];
                            dr["LeftMarker"] = Rec[5];
                            dr["RightMarker"] = Rec[6];
                            dr["LOD"] = Rec[7];
                            dr["PVE"] = Rec[8];
                            dr["EstA"] = Rec[9];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "SGM")
            {
                string ResultPathSGMR = GetResultPath("rsg");
                if (File.Exists(ResultPathSGMR))
                {
                    #region R
                    string[] ResultSGMR = File.ReadAllLines(ResultPathSGMR, Encoding.Default);
                    for (int i = 1; i < ResultSGMR.Length; i++)
                    {
                        string[] Rec = ResultSGMR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        // SGM rows keep the SMA marker columns, including MarkerID from the line
                        // index, but store FreqDiff from field 6 in place of PVE and effects; no
                        // effect or dominance columns are written.
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["MarkerID"] = i;
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["FreqDiff"] = Rec[6];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathSGMQ = GetResultPath("qsg");
                if (File.Exists(ResultPathSGMQ))
                {
                    #region Q
                    string[] ResultSGMQ = File.ReadAllLines(ResultPathSGMQ, Encoding.Default);
                    for (int i = 1; i < ResultSGMQ.Length; i++)
                    {
                        string[] Rec = ResultSGMQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        // As in the other BIP Q readers, a Simulation field in front moves
                        // MarkerName to field 5 and FreqDiff to field 7 whenever
                        // mappingOrSimulation is not 1.
                        if (mappingOrSimulation == 1)
                        {
                            dr["TraitID"] = Rec[0];
                            dr["TraitName"] = Rec[1];
                            dr["Chromosome"] = Rec[2];
                            dr["Position"] = Rec[3];
                            dr["MarkerID"] = i;
                            dr["MarkerName"] = Rec[4];
                            dr["LOD"] = Rec[5];
                            dr["FreqDiff"] = Rec[6];
                        }
                        else
                        {
                            dr["Simulation"] = Rec[0];
                            dr["TraitID"] = Rec[1];
                            dr["TraitName"] = Rec[2];
                            dr["Chromosome"] = Rec[3];
                            dr["Position"] = Rec[4];
                            dr["MarkerID"] = i;
                            dr["MarkerName"] = Rec[5];
                            dr["LOD"] = Rec[6];
                            dr["FreqDiff"] = Rec[7];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
        }

        private void ReadCSL()
        {
            // CSL rows carry an Environment and marker data instead of Chromosome and Position,
            // and MarkerID comes from field 3 rather than the line index. Only SMA and ICIMADD
            // load anything here, and both use the same field layout.
            if (methodName == "SMA")
            {
                string ResultPathSMAR = GetResultPath("rsm");
                if (File.Exists(ResultPathSMAR))
                {
                    #region R
                    string[] ResultSMAR = File.ReadAllLines(ResultPathSMAR, Encoding.Default);
                    for (int i = 1; i < ResultSMAR.Length; i++)
                    {
                        string[] Rec = ResultSMAR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        // The comparison is exact and case-sensitive: only the literal text Mean
                        // becomes Environment 0, and any other value, including other spellings of
                        // it, is stored as given.
                        if (Rec[2] == "Mean")
                        {
                            dr["Environment"] = 0;
                        }
                        else
                        {
                            //不知道这是不是云存储引起的兼容性问题，这条语句在我电脑上有时读成Mean，有时读成1，所以其他地方在写的时候，要写0
                            dr["Environment"] = Rec[2];
                        }
                        // Field 3 supplies MarkerID directly, so IDs follow the file's own
                        // numbering and are unaffected by blank lines.
                        dr["MarkerID"] = Rec[3];
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["PVE"] = Rec[6];
                        dr["EstA"] = Rec[7];

	                    //作图代码中，对SMA-CSL群体来说，jbs文件显性效应的读取都会出现问题(暂时概不支持CSL群体显性效应作图）
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathSMAQ = GetResultPath("qsm");
                if (File.Exists(ResultPathSMAQ))
                {
                    #region Q
                    string[] ResultSMAQ = File.ReadAllLines(ResultPathSMAQ, Encoding.Default);
                    for (int i = 1; i < ResultSMAQ.Length; i++)
                    {
                        string[] Rec = ResultSMAQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        // Q rows use exactly the R layout, with no Simulation field and no shift
                        // for mappingOrSimulation.
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        if (Rec[2] == "Mean")
                        {
                            dr["Environment"] = 0;
                        }
                        else
                        {
                            dr["Environment"] = Rec[2];
                        }
                        dr["MarkerID"] = Rec[3];
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["PVE"] = Rec[6];
                        dr["EstA"] = Rec[7];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "ICIMADD")
            {
                // ICIMADD CSL files share the SMA field layout above, with field 3 as MarkerID,
                // rather than the flanking-marker layout used by the BIP readers.
                string ResultPathICIMADDR = GetResultPath("ric");
                if (File.Exists(ResultPathICIMADDR))
                {
                    #region R
                    string[] ResultICIMADDR = File.ReadAllLines(ResultPathICIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDR.Length; i++)
                    {
                        string[] Rec = ResultICIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        if (Rec[2] == "Mean")
                        {
                            dr["Environment"] = 0;
                        }
                        else
                        {
                            dr["Environment"] = Rec[2];
                        }
                        dr["MarkerID"] = Rec[3];
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["PVE"] = Rec[6];
                        dr["EstA"] = Rec[7];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathICIMADDQ = GetResultPath("qic");
                if (File.Exists(ResultPathICIMADDQ))
                {
                    #region Q
                    string[] ResultICIMADDQ = File.ReadAllLines(ResultPathICIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultICIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        // Same layout as the R rows, including the mapping of Mean to Environment
                        // 0.
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        if (Rec[2] == "Mean")
                        {
                            dr["Environment"] = 0;
                        }
                        else
                        {
                            dr["Environment"] = Rec[2];
                        }
                        dr["MarkerID"] = Rec[3];
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["PVE"] = Rec[6];
                        dr["EstA"] = Rec[7];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
        }

        private void ReadMET()
        {
            // MET results hold one trait, so TraitID is fixed at 1 and TraitName is left empty;
            // GetTraitData then returns a single empty name. Only IMADD and ICIMADD load anything
            // here.
            if (methodName == "IMADD")
            {
                string ResultPathIMADDR = GetResultPath("rim");
                if (File.Exists(ResultPathIMADDR))
                {
                    #region R
                    string[] ResultIMADDR = File.ReadAllLines(ResultPathIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultIMADDR.Length; i++)
                    {
                        string[] Rec = ResultIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = string.Empty;
                        // Fields 0 and 1 are chromosome and position; fields 2 and 3 are stored
                        // only in Q rows, as LeftMarker and RightMarker; LOD, LODa and LODae are
                        // fields 4 to 6; fields 7 to 9 are not read; EstA is field 10.
                        dr["Chromosome"] = Rec[0];
                        dr["Position"] = Rec[1];
                        dr["LOD"] = Rec[4];
                        dr["LODa"] = Rec[5];//加性
                        dr["LODae"] = Rec[6];//加性与环境
                        dr["EstA"] = Rec[10];
                        // EstD from field 11 depends on isDominance alone, not on
                        // mappingOrSimulation, so each line needs at least 12 fields when it is
                        // set.
                        if (isDominance)
                        {
                            dr["EstD"] = Rec[11];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathIMADDQ = GetResultPath("qim");
                if (File.Exists(ResultPathIMADDQ))
                {
                    #region Q
                    string[] ResultIMADDQ = File.ReadAllLines(ResultPathIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = string.Empty;
                        dr["Chromosome"] = Rec[0];
                        dr["Position"] = Rec[1];
                        // Q rows use the same indices as the R rows and add the two flanking
                        // markers from fields 2 and 3.
                        dr["LeftMarker"] = Rec[2];
                        dr["RightMarker"] = Rec[3];
                        dr["LOD"] = Rec[4];
                        dr["LODa"] = Rec[5];
                        dr["LODae"] = Rec[6];
                        dr["EstA"] = Rec[10];
                        if (isDominance)
                        {
                            dr["EstD"] = Rec[11];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "ICIMADD")
            {
                // ICIMADD MET files use the same layout as the IMADD branch; only the keys ric and
                // qic differ.
                string ResultPathICIMADDR = GetResultPath("ric");
                if (File.Exists(ResultPathICIMADDR))
                {
                    #region R
                    string[] ResultICIMADDR = File.ReadAllLines(ResultPathICIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDR.Length; i++)
                    {
                        string[] Rec = ResultICIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = string.Empty;
                        dr["Chromosome"] = Rec[0];
                        dr["Position"] = Rec[1];
                        dr["LOD"] = Rec[4];
                        dr["LODa"] = Rec[5];//加性
                        dr["LODae"] = Rec[6];//加性与环境
                        dr["EstA"] = Rec[10];
                        if (isDominance)
                        {
                            dr["EstD"] = Rec[11];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathICIMADDQ = GetResultPath("qic");
                if (File.Exists(ResultPathICIMADDQ))
                {
                    #region Q
                    string[] ResultICIMADDQ = File.ReadAllLines(ResultPathICIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultICIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = string.Empty;
                        dr["Chromosome"] = Rec[0];
                        dr["Position"] = Rec[1];
                        dr["LeftMarker"] = Rec[2];
                        dr["RightMarker"] = Rec[3];
                        dr["LOD"] = Rec[4];
                        dr["LODa"] = Rec[5];
                        dr["LODae"] = Rec[6];
                        dr["EstA"] = Rec[10];
                        if (isDominance)
                        {
                            dr["EstD"] = Rec[11];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
        }

        private void ReadNAM()
        {
            // NAM rows keep only trait, chromosome, position and LOD, plus flanking markers in Q
            // rows; nothing past field 6 is read, so no effect columns are filled.
            if (methodName == "IMADD")
            {
                string ResultPathIMADDR = GetResultPath("rim");
                if (File.Exists(ResultPathIMADDR))
                {
                    #region R
                    string[] ResultIMADDR = File.ReadAllLines(ResultPathIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultIMADDR.Length; i++)
                    {
                        string[] Rec = ResultIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        // R rows skip fields 4 and 5 and take LOD from field 6, matching the Q
                        // layout without the marker names.
                        dr["LOD"] = Rec[6];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathIMADDQ = GetResultPath("qim");
                if (File.Exists(ResultPathIMADDQ))
                {
                    #region Q
                    string[] ResultIMADDQ = File.ReadAllLines(ResultPathIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "ICIMADD")
            {
                // The ICIMADD branch reads the same fields as IMADD; only the result keys differ.
                string ResultPathICIMADDR = GetResultPath("ric");
                if (File.Exists(ResultPathICIMADDR))
                {
                    #region R
                    string[] ResultICIMADDR = File.ReadAllLines(ResultPathICIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDR.Length; i++)
                    {
                        string[] Rec = ResultICIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LOD"] = Rec[6];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathICIMADDQ = GetResultPath("qic");
                if (File.Exists(ResultPathICIMADDQ))
                {
                    #region Q
                    string[] ResultICIMADDQ = File.ReadAllLines(ResultPathICIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultICIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
        }

	    /// <summary>
	    /// SDL results hold one trait, so TraitID is fixed at 1 and TraitName is empty, as in MET.
	    /// SMA lines start with the marker fields, and the IMADD rows store flanking markers in
	    /// both tables. Only SMA and IMADD load anything here.
	    /// </summary>
	    private void ReadSDL()
	    {
            if (methodName == "SMA")
            {
                string ResultPathSMAR = GetResultPath("rsm");
                if (File.Exists(ResultPathSMAR))
                {
                    #region R
                    string[] ResultSMAR = File.ReadAllLines(ResultPathSMAR, Encoding.Default);
                    for (int i = 1; i < ResultSMAR.Length; i++)
                    {
                        string[] Rec = ResultSMAR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = "";
                        // MarkerID is field 0 of the line, not the line index as in the BIP
                        // reader, followed by MarkerName, chromosome, position and LOD in fields 1
                        // to 4.
                        dr["MarkerID"] = Rec[0];
                        dr["MarkerName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LOD"] = Rec[4];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathSMAQ = GetResultPath("qsm");
                if (File.Exists(ResultPathSMAQ))
                {
                    #region Q
                    string[] ResultSMAQ = File.ReadAllLines(ResultPathSMAQ, Encoding.Default);
                    for (int i = 1; i < ResultSMAQ.Length; i++)
                    {
                        string[] Rec = ResultSMAQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = "";
                        dr["MarkerID"] = Rec[0];
                        dr["MarkerName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LOD"] = Rec[4];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "IMADD")
            {
                string ResultPathIMADDR = GetResultPath("rim");
                if (File.Exists(ResultPathIMADDR))
                {
                    #region R
                    string[] ResultIMADDR = File.ReadAllLines(ResultPathIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultIMADDR.Length; i++)
                    {
                        string[] Rec = ResultIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = string.Empty;
                        // IMADD layout: chromosome and position, the two flanking markers in
                        // fields 2 and 3, then LOD in field 4; unlike most readers, R rows here
                        // also store the markers.
                        dr["Chromosome"] = Rec[0];
                        dr["Position"] = Rec[1];
                        dr["LeftMarker"] = Rec[2];
                        dr["RightMarker"] = Rec[3];
                        dr["LOD"] = Rec[4];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathIMADDQ = GetResultPath("qim");
                if (File.Exists(ResultPathIMADDQ))
                {
                    #region Q
                    string[] ResultIMADDQ = File.ReadAllLines(ResultPathIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = 1;
                        dr["TraitName"] = string.Empty;
                        dr["Chromosome"] = Rec[0];
                        dr["Position"] = Rec[1];
                        dr["LeftMarker"] = Rec[2];
                        dr["RightMarker"] = Rec[3];
                        dr["LOD"] = Rec[4];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
	    }

	    /// <summary>
	    /// CDQ rows carry three effect columns, EffectF, EffectM and EffectFM, in place of additive
	    /// and dominance estimates, and the field just before them is skipped in every layout.
	    /// </summary>
	    private void ReadCDQ()
        {
            if (methodName == "SMA")
            {
                string ResultPathSMAR = GetResultPath("rsm");
                if (File.Exists(ResultPathSMAR))
                {
                    #region R
                    string[] ResultSMAR = File.ReadAllLines(ResultPathSMAR, Encoding.Default);
                    for (int i = 1; i < ResultSMAR.Length; i++)
                    {
                        string[] Rec = ResultSMAR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        // MarkerID again comes from the line index, counting the header as 0.
                        dr["MarkerID"] = i;
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        // Field 6 is not read; the three effects are fields 7, 8 and 9.
                        dr["EffectF"] = Rec[7];
                        dr["EffectM"] = Rec[8];
                        dr["EffectFM"] = Rec[9];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathSMAQ = GetResultPath("qsm");
                if (File.Exists(ResultPathSMAQ))
                {
                    #region Q
                    string[] ResultSMAQ = File.ReadAllLines(ResultPathSMAQ, Encoding.Default);
                    for (int i = 1; i < ResultSMAQ.Length; i++)
                    {
                        string[] Rec = ResultSMAQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["MarkerID"] = i;
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["EffectF"] = Rec[7];
                        dr["EffectM"] = Rec[8];
                        dr["EffectFM"] = Rec[9];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "IMADD")
            {
                string ResultPathIMADDR = GetResultPath("rim");
                if (File.Exists(ResultPathIMADDR))
                {
                    #region R
                    string[] ResultIMADDR = File.ReadAllLines(ResultPathIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultIMADDR.Length; i++)
                    {
                        string[] Rec = ResultIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        // IMADD rows add flanking markers in fields 4 and 5, move LOD to field 6,
                        // skip field 7 and read the effects from fields 8 to 10; R and Q layouts
                        // are identical.
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["EffectF"] = Rec[8];
                        dr["EffectM"] = Rec[9];
                        dr["EffectFM"] = Rec[10];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathIMADDQ = GetResultPath("qim");
                if (File.Exists(ResultPathIMADDQ))
                {
                    #region Q
                    string[] ResultIMADDQ = File.ReadAllLines(ResultPathIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["EffectF"] = Rec[8];
                        dr["EffectM"] = Rec[9];
                        dr["EffectFM"] = Rec[10];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "ICIMADD")
            {
                // The ICIMADD branch uses the IMADD layout unchanged; only the result keys ric and
                // qic differ.
                string ResultPathICIMADDR = GetResultPath("ric");
                if (File.Exists(ResultPathICIMADDR))
                {
                    #region R
                    string[] ResultICIMADDR = File.ReadAllLines(ResultPathICIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDR.Length; i++)
                    {
                        string[] Rec = ResultICIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["EffectF"] = Rec[8];
                        dr["EffectM"] = Rec[9];
                        dr["EffectFM"] = Rec[10];
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathICIMADDQ = GetResultPath("qic");
                if (File.Exists(ResultPathICIMADDQ))
                {
                    #region Q
                    string[] ResultICIMADDQ = File.ReadAllLines(ResultPathICIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultICIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["EffectF"] = Rec[8];
                        dr["EffectM"] = Rec[9];
                        dr["EffectFM"] = Rec[10];
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// PLQ rows store up to eight additive effects, Add1 to Add8: the first four are always
        /// read, and the other four only when mappingPopulationType is 3 or 4. R and Q rows use the
        /// same layout in every branch.
        /// </summary>
        private void ReadPLQ()
        {
            if (methodName == "SMA")
            {
                string ResultPathSMAR = GetResultPath("rsm");
                if (File.Exists(ResultPathSMAR))
                {
                    #region R
                    string[] ResultSMAR = File.ReadAllLines(ResultPathSMAR, Encoding.Default);
                    for (int i = 1; i < ResultSMAR.Length; i++)
                    {
                        string[] Rec = ResultSMAR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["MarkerID"] = i;
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["Add1"] = Rec[7];
                        dr["Add2"] = Rec[8];
                        dr["Add3"] = Rec[9];
                        dr["Add4"] = Rec[10];
                        // With types 3 and 4, each SMA line needs at least 15 fields, since the
                        // highest index is 14; other types need 11. Example: with type 3, fields 7
                        // to 14 become Add1 to Add8, while field 6 is not read.
                        if (mappingPopulationType == 3 || mappingPopulationType == 4)
                        {
                            dr["Add5"] = Rec[11];
                            dr["Add6"] = Rec[12];
                            dr["Add7"] = Rec[13];
                            dr["Add8"] = Rec[14];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathSMAQ = GetResultPath("qsm");
                if (File.Exists(ResultPathSMAQ))
                {
                    #region Q
                    string[] ResultSMAQ = File.ReadAllLines(ResultPathSMAQ, Encoding.Default);
                    for (int i = 1; i < ResultSMAQ.Length; i++)
                    {
                        string[] Rec = ResultSMAQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["MarkerID"] = i;
                        dr["MarkerName"] = Rec[4];
                        dr["LOD"] = Rec[5];
                        dr["Add1"] = Rec[7];
                        dr["Add2"] = Rec[8];
                        dr["Add3"] = Rec[9];
                        dr["Add4"] = Rec[10];
                        if (mappingPopulationType == 3 || mappingPopulationType == 4)
                        {
                            dr["Add5"] = Rec[11];
                            dr["Add6"] = Rec[12];
                            dr["Add7"] = Rec[13];
                            dr["Add8"] = Rec[14];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "IMADD")
            {
                string ResultPathIMADDR = GetResultPath("rim");
                if (File.Exists(ResultPathIMADDR))
                {
                    #region R
                    string[] ResultIMADDR = File.ReadAllLines(ResultPathIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultIMADDR.Length; i++)
                    {
                        string[] Rec = ResultIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        // The IMADD layout puts every effect one field later than SMA: Add1 to
                        // Add4 come from fields 8 to 11 and Add5 to Add8 from fields 12 to 15, so
                        // types 3 and 4 need 16 fields per line.
                        dr["Add1"] = Rec[8];
                        dr["Add2"] = Rec[9];
                        dr["Add3"] = Rec[10];
                        dr["Add4"] = Rec[11];
                        if (mappingPopulationType == 3 || mappingPopulationType == 4)
                        {
                            dr["Add5"] = Rec[12];
                            dr["Add6"] = Rec[13];
                            dr["Add7"] = Rec[14];
                            dr["Add8"] = Rec[15];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathIMADDQ = GetResultPath("qim");
                if (File.Exists(ResultPathIMADDQ))
                {
                    #region Q
                    string[] ResultIMADDQ = File.ReadAllLines(ResultPathIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        // Q rows repeat the R indices exactly, including the type 3 and 4 check
                        // for the extra effects.
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["Add1"] = Rec[8];
                        dr["Add2"] = Rec[9];
                        dr["Add3"] = Rec[10];
                        dr["Add4"] = Rec[11];
                        if (mappingPopulationType == 3 || mappingPopulationType == 4)
                        {
                            dr["Add5"] = Rec[12];
                            dr["Add6"] = Rec[13];
                            dr["Add7"] = Rec[14];
                            dr["Add8"] = Rec[15];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
            else if (methodName == "ICIMADD")
            {
                // ICIMADD PLQ files share the IMADD layout, including the one-field offset of the
                // effects relative to SMA.
                string ResultPathICIMADDR = GetResultPath("ric");
                if (File.Exists(ResultPathICIMADDR))
                {
                    #region R
                    string[] ResultICIMADDR = File.ReadAllLines(ResultPathICIMADDR, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDR.Length; i++)
                    {
                        string[] Rec = ResultICIMADDR[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataR.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["Add1"] = Rec[8];
                        dr["Add2"] = Rec[9];
                        dr["Add3"] = Rec[10];
                        dr["Add4"] = Rec[11];
                        if (mappingPopulationType == 3 || mappingPopulationType == 4)
                        {
                            dr["Add5"] = Rec[12];
                            dr["Add6"] = Rec[13];
                            dr["Add7"] = Rec[14];
                            dr["Add8"] = Rec[15];
                        }
                        dataR.Rows.Add(dr);
                    }
                    #endregion
                }
                string ResultPathICIMADDQ = GetResultPath("qic");
                if (File.Exists(ResultPathICIMADDQ))
                {
                    #region Q
                    string[] ResultICIMADDQ = File.ReadAllLines(ResultPathICIMADDQ, Encoding.Default);
                    for (int i = 1; i < ResultICIMADDQ.Length; i++)
                    {
                        string[] Rec = ResultICIMADDQ[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        if (Rec.Length == 0)
                        {
                            continue;
                        }
                        DataRow dr = dataQ.NewRow();
                        dr["TraitID"] = Rec[0];
                        dr["TraitName"] = Rec[1];
                        dr["Chromosome"] = Rec[2];
                        dr["Position"] = Rec[3];
                        dr["LeftMarker"] = Rec[4];
                        dr["RightMarker"] = Rec[5];
                        dr["LOD"] = Rec[6];
                        dr["Add1"] = Rec[8];
                        dr["Add2"] = Rec[9];
                        dr["Add3"] = Rec[10];
                        dr["Add4"] = Rec[11];
                        if (mappingPopulationType == 3 || mappingPopulationType == 4)
                        {
                            dr["Add5"] = Rec[12];
                            dr["Add6"] = Rec[13];
                            dr["Add7"] = Rec[14];
                            dr["Add8"] = Rec[15];
                        }
                        dataQ.Rows.Add(dr);
                    }
                    #endregion
                }
            }
        }

        #endregion
    }
}
