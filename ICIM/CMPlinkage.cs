/*
 * Keeps the working state of a linkage map: chromosome groups of 1-based marker IDs with their
 * positions, plus lists of unlinked and deleted markers. It drives each map step through native
 * routines on mapFile. Group builds the chromosomes, and the ordering, rippling, reversing and
 * moving methods then rewrite them. Each global step flattens the state the same way: a per-marker
 * group code (group number, 0 for unlinked, -1 for deleted), plus marker and position arrays laid
 * out group by group, then unlinked, then deleted. GetList and GetListData turn routine results
 * back into chromosomes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ICIM.Src.Module.CMP;

namespace ICIM
{
    /// <summary>
    /// 图谱类
    /// </summary>
    public class CMPLinkage
    {
        /// <summary>
        /// 图谱文件
        /// </summary>
        public CMPFile mapFile;
        /// <summary>
        /// 图谱参数文件
        /// </summary>
        public CMPPar mapPar;
        /// <summary>
        /// 染色体集
        /// </summary>
        public List<ChrData> chromosomes;
        /// <summary>
        /// 未连锁的标记数
        /// </summary>
        public List<int> unlinkedMarkers;
        /// <summary>
        /// 删除的标记数
        /// </summary>
        public List<int> delMarkers;

        /// <summary>
        /// Starts with empty collections and a default parameter object, so Group can run before
        /// GetData loads the parameters held by mapFile.
        /// </summary>
        public CMPLinkage()
        {
            mapFile = new CMPFile();
            mapPar = new CMPPar();
            chromosomes = new List<ChrData>();
            unlinkedMarkers = new List<int>();
            delMarkers = new List<int>();
        }
        /// <summary>
        /// 关闭dll
        /// </summary>
        public void CloseDll()
        {
            // Forwards to mapFile.CloseFortran; every map step in this class calls routines on
            // mapFile, so call this after the last step.
            mapFile.CloseFortran();
        }
        /// <summary>
        /// 获取参数文件
        /// </summary>
        public void GetData()
        {
            // Replaces the default parameter object with the one mapFile holds; the cast throws at
            // run time if GetParClass returns any other type.
            mapPar = (CMPPar)mapFile.GetParClass();
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearData()
        {
            // The lists are replaced by new instances rather than cleared, so lists read out
            // earlier keep their contents.
            chromosomes = new List<ChrData>();
            unlinkedMarkers = new List<int>();
            delMarkers = new List<int>();
            mapFile.ClearData(false);
        }
        /// <summary>
        /// 分组
        /// </summary>
        public void Group()
        {
            // Step code 1 marks every new chromosome as grouped; Order, Rippling and GroupReverse
            // only accept a chromosome whose step code is at least 1.
            int groupStatus = 1;
            int groupingMethod = mapPar.groupingMethod;
            int dataType = 3;
            int software = TypeSoftware.SoftwareCMP;
            float valueOfThresholdDIS = (float)mapPar.valueOfThresholdDIS;
            int markerNumber = mapFile.numberOfMarkers;
            int[] an = mapFile.anchorInfo;
            int[] gp = new int[markerNumber];
            // MAPGROUPING fills gp with one group code per marker, indexed by marker ID minus 1: a
            // positive value is the group number, 0 means unlinked and a negative value deleted.
            // Errors come back through mapFile.errorNum.
            mapFile.MAPGROUPING(software, groupingMethod, dataType, valueOfThresholdDIS, markerNumber, an, gp, ref mapFile.errorNum);
            string stepType = GetStepType(groupStatus);
            // With no order array, GetList lists each group's IDs in ascending order and refills
            // the unlinked and deleted lists; e.g. gp {2,1,1,0} gives Chromosome1 {2,3},
            // Chromosome2 {1} and unlinked {4}.
            List<List<int>> groups = GetList(gp, null);
            int markers = 0;
            // Chromosomes are rebuilt from scratch, so earlier ordering, positions and attribute
            // text are dropped.
            chromosomes.Clear();
            for (int i = 0; i < groups.Count; i++)
            {
                ChrData chr = new ChrData();
                chr.Stepnum = groupStatus;
                // Chromosome i+1 holds group number i+1, so a group number with no markers still
                // yields an empty chromosome.
                chr.ChrName = "Chromosome" + (i + 1).ToString();
                chr.MarkerId = groups[i];
                for (int j = 0; j < chr.MarkerId.Count; j++)
                {
                    // Marker IDs are 1-based while markerNames is 0-based.
                    int markerID = chr.MarkerId[j] - 1;
                    chr.MarkerNames.Add(mapFile.markerNames[markerID]);
                }
                markers += groups[i].Count;
                chr.Attribute += stepType;
                chromosomes.Add(chr);
            }
        }
        /// <summary>
        /// 排序第二步-对全局
        /// </summary>
        public void OrderAll()
        {
            // Step code 2 is written into gs for every group and is also passed by reference;
            // whatever value it holds after the call picks the label GetListData appends.
            int order = 2;
            // Nothing to order until Group has produced chromosomes.
            if (chromosomes.Count == 0) { return; }
            int orderingMethod = mapPar.orderingMethod;
            int software = TypeSoftware.SoftwareCMP;
            int dataType = 3;
            // Fixed search settings for the native ordering: one point change, five
            // simulated-annealing restarts and sorting algorithm 3.
            int NumberPointChange = 1;
            int RestartNumberOfSimulatedAnnealing = 5;
            int sortingAlgorithm = 3;
            // Arrays are sized by the name count, so chromosomes, unlinked and deleted markers
            // together must hold each marker ID exactly once: extra entries overrun id and mp, and
            // a missing one leaves a 0 in mp that makes gp[-1] throw.
            int markernum = mapFile.markerNames.Count;
            int groupNum = chromosomes.Count;
            int[] gn = new int[groupNum];
            int[] gs = new int[groupNum];
            int[] gpid = new int[markernum];
            int[] gp = new int[markernum];
            int[] mp = new int[markernum];
            float[] mi = new float[markernum];
            int[] id = new int[markernum];
            int index = 0;
            // id and mp are filled group by group in the current chromosome order, then unlinked
            // with code 0, then deleted with -1; e.g. chromosomes {3,1},{2} and deleted {4} give
            // mp {3,1,2,4} and id {1,1,2,-1}.
            for (int i = 0; i < chromosomes.Count; i++)
            {
                int markernuminchr = chromosomes[i].MarkerId.Count;
                gn[i] = markernuminchr;
                gs[i] = order;
                for (int j = 0; j < markernuminchr; j++)
                {
                    id[index] = i + 1;
                    mp[index] = chromosomes[i].MarkerId[j];
                    // Positions are copied only when the chromosome holds exactly one per marker;
                    // otherwise its slots in mi stay 0.
                    if (chromosomes[i].Dis != null && chromosomes[i].Dis.Count == markernuminchr)
                    {
                        mi[index] = Convert.ToSingle(chromosomes[i].Dis[j]);
                    }
                    index++;
                }
            }
            for (int k = 0; k < unlinkedMarkers.Count; k++)
            {
                id[index] = 0;
                mp[index] = unlinkedMarkers[k];
                index++;
            }
            for (int l = 0; l < delMarkers.Count; l++)
            {
                id[index] = -1;
                mp[index] = delMarkers[l];
                index++;
            }
            // Inverts the layout into gp indexed by marker ID minus 1; the example above gives gp
            // {1,2,1,-1}.
            for (int n = 0; n < markernum; n++)
            {
                int num = mp[n] - 1;
                gp[num] = id[n];
            }
            // The routine may rewrite gp, mp, mi, gs and order; mp and mi must come back group by
            // group, because GetListData splits them by the group sizes it counts from gp.
            mapFile.MAPORDERINGALL(software, orderingMethod, dataType, NumberPointChange,
            RestartNumberOfSimulatedAnnealing, sortingAlgorithm, markernum,
            groupNum, gn, gs, ref order, gpid, gp, mp, mi, ref mapFile.errorNum);
            GetListData(order, gp, mp, mi, gs);
        }
        /// <summary>
        /// 排序第二步-对单个
        /// </summary>
        /// <param name="num"></param>
        public void Order(int num)
        {
            // num must be a valid chromosome index; a chromosome that is not grouped or has no
            // markers is left unchanged.
            if (chromosomes[num].Stepnum < 1) { return; }
            if (chromosomes[num].MarkerId.Count == 0) { return; }
            int orderingMethod = mapPar.orderingMethod;
            int software = TypeSoftware.SoftwareCMP;
            int dataType = 3;
            int RestartNumberOfSimulatedAnnealing = 5;
            int NumberPointChange = 1;
            int sortingAlgorithm = 3;
            int markerNumInChr = chromosomes[num].MarkerId.Count;
            int[] retId = new int[markerNumInChr];
            int[] mp = new int[markerNumInChr];
            float[] mi = new float[markerNumInChr];

            for (int i = 0; i < chromosomes[num].MarkerId.Count; i++)
            {
                int markerID = chromosomes[num].MarkerId[i];
                mp[i] = markerID;
                if (chromosomes[num].Dis != null && chromosomes[num].Dis.Count == chromosomes[num].MarkerId.Count)
                {
                    mi[i] = Convert.ToSingle(chromosomes[num].Dis[i]);
                }
            }
            // MAPORDERING works on this chromosome alone and returns the new marker order in mp
            // and the positions in mi, which replace the chromosome's lists below.
            mapFile.MAPORDERING(software, orderingMethod, dataType, NumberPointChange,
            RestartNumberOfSimulatedAnnealing, sortingAlgorithm, markerNumInChr,
            retId, mp, mi, ref mapFile.errorNum);
            // The lists are cleared in place before the refill, so Dis must not be null at this
            // point.
            chromosomes[num].MarkerId.Clear();
            chromosomes[num].MarkerNames.Clear();
            chromosomes[num].Dis.Clear();

            for (int i = 0; i < markerNumInChr; i++)
            {
                chromosomes[num].MarkerId.Add(mp[i]);
                chromosomes[num].Dis.Add(mi[i]);
            }
            // Names are rebuilt from the new IDs so MarkerNames stays aligned with MarkerId.
            chromosomes[num].MarkerNames = GetNames(chromosomes[num].MarkerId);
            // The order label is appended to the attribute text, and the step code is set to 2
            // whatever it was before, so a rippled chromosome drops back to step 2.
            chromosomes[num].Attribute += GetStepType(2);
            chromosomes[num].Stepnum = 2;
        }
        /// <summary>
        /// 加减粒子-对全局
        /// </summary>
        public void RipplingAll()
        {
            // Step code 3 goes into gs for every group and is passed by reference as in OrderAll;
            // its returned value picks the label.
            int ripple = 3;
            if (chromosomes.Count == 0) { return; }
            int rippleCriteria = mapPar.rippleCriteria;
            int windowSize = mapPar.windowSize;
            int markernum = mapFile.markerNames.Count;
            int groupNum = chromosomes.Count;

            int[] gn = new int[groupNum];
            int[] gs = new int[groupNum];

            int[] gp = new int[markernum];
            int[] mp = new int[markernum];
            float[] mi = new float[markernum];
            int[] id = new int[markernum];

            int index = 0;
            #region 整理需要的数据
            // Same flattening as OrderAll, under the same rule that the three marker lists
            // together cover every marker ID exactly once.
            for (int i = 0; i < chromosomes.Count; i++)
            {
                int markernuminchr = chromosomes[i].MarkerId.Count;
                gn[i] = markernuminchr;
                gs[i] = ripple;
                for (int j = 0; j < markernuminchr; j++)
                {
                    id[index] = i + 1;
                    mp[index] = chromosomes[i].MarkerId[j];
                    if (chromosomes[i].Dis != null && chromosomes[i].Dis.Count == markernuminchr)
                    {
                        mi[index] = Convert.ToSingle(chromosomes[i].Dis[j]);
                    }
                    index++;
                }
            }
            for (int i = 0; i < unlinkedMarkers.Count; i++)
            {
                id[index] = 0;
                mp[index] = unlinkedMarkers[i];
                index++;
            }
            for (int i = 0; i < delMarkers.Count; i++)
            {
                id[index] = -1;
                mp[index] = delMarkers[i];
                index++;
            }
            #endregion
            for (int i = 0; i < markernum; i++)
            {
                int loc = mp[i] - 1;
                gp[loc] = id[i];
            }
            // MAPRIPPLINGALL may rewrite gp, mp, mi and gs, and GetListData then rebuilds every
            // chromosome with the ripple label appended.
            mapFile.MAPRIPPLINGALL(TypeSoftware.SoftwareCMP, rippleCriteria, windowSize, markernum, groupNum,
            gn, gs, ref ripple, gp, mp, mi, ref mapFile.errorNum);
            GetListData(ripple, gp, mp, mi, gs);
        }
        /// <summary>
        /// 加减粒子-对单个
        /// </summary>
        /// <param name="num"></param>
        public void Rippling(int num)
        {
            // Needs a grouped chromosome with at least three markers; with two or fewer, nothing
            // changes.
            if (chromosomes[num].Stepnum < 1) { return; }
            if (chromosomes[num].MarkerId.Count <= 2) { return; }
            int rippleCriteria = mapPar.rippleCriteria;
            int windowSize = mapPar.windowSize;
            int markerNumInChr = chromosomes[num].MarkerId.Count;
            int[] markerOrder = new int[markerNumInChr];
            float[] markerPosition = new float[markerNumInChr];
            for (int i = 0; i < chromosomes[num].MarkerId.Count; i++)
            {
                markerOrder[i] = chromosomes[num].MarkerId[i];
                if (chromosomes[num].Dis != null && chromosomes[num].Dis.Count == chromosomes[num].MarkerId.Count)
                {
                    markerPosition[i] = Convert.ToSingle(chromosomes[num].Dis[i]);
                }
            }
            // The routine returns the rippled order and positions in markerOrder and
            // markerPosition, which then replace the chromosome's lists.
            mapFile.MAPRIPPLING(TypeSoftware.SoftwareCMP, rippleCriteria, windowSize, markerNumInChr,
            markerOrder, markerPosition, ref mapFile.errorNum);
            chromosomes[num].MarkerId.Clear();
            chromosomes[num].MarkerNames.Clear();
            chromosomes[num].Dis.Clear();
            for (int i = 0; i < markerNumInChr; i++)
            {
                chromosomes[num].MarkerId.Add(markerOrder[i]);
                chromosomes[num].Dis.Add(markerPosition[i]);
            }
            chromosomes[num].MarkerNames = GetNames(chromosomes[num].MarkerId);
            // Appends the ripple label, e.g. "/Ripple:DIS-5" with criterion 1 and window 5, and
            // marks the chromosome as step 3.
            chromosomes[num].Attribute += GetStepType(3);
            chromosomes[num].Stepnum = 3;
        }
        /// <summary>
        /// 输出连锁图
        /// </summary>
        public void Output()
        {
            // Nothing is written while there are no chromosomes.
            if (chromosomes.Count == 0) { return; }
            string filePath = mapFile.filePath;
            // GetL supplies the length that accompanies filePath in the CMPOUTPUT call.
            int stringLen = mapFile.GetL(filePath);
            // Arrays here are sized by mapFile.numberOfMarkers rather than the name count used by
            // OrderAll; the rule that every marker ID appears exactly once still applies.
            int markerNumber = mapFile.numberOfMarkers;
            int[] gp = new int[markerNumber];
            int markerNumber_Ana = 0;
            int unMarkerNumber = unlinkedMarkers.Count;
            int delMarkerNumber = delMarkers.Count;
            int groupNum = chromosomes.Count;
            List<char[]> chromNameCharList = new List<char[]>();
            int[] gn = new int[groupNum];
            int[] tmp_gp = new int[markerNumber];
            float[] mi = new float[markerNumber];
            // The output switches from mapPar are passed as integers produced by
            // mapFile.GetIntBool.
            int DistanceMatrix = mapFile.GetIntBool(mapPar.isDistancematrix);
            int InputFiles = mapFile.GetIntBool(mapPar.isInputFiles);

            int[] id = new int[markerNumber];
            int index = 0;
            for (int i = 0; i < chromosomes.Count; i++)
            {
                int chrNum = chromosomes[i].MarkerId.Count;
                // Each name is padded to dataChromosomeNameLen characters; a longer name is kept
                // whole here and cut to that length by the copy loop below.
                chromNameCharList.Add(chromosomes[i].ChrName.PadRight(mapFile.dataChromosomeNameLen).ToCharArray());
                gn[i] = chrNum;
                markerNumber_Ana += chrNum;
                for (int j = 0; j < chrNum; j++)
                {
                    id[index] = i + 1;
                    tmp_gp[index] = chromosomes[i].MarkerId[j];
                    if (chromosomes[i].Dis != null && chromosomes[i].Dis.Count == chrNum)
                    {
                        mi[index] = Convert.ToSingle(chromosomes[i].Dis[j]);
                    }
                    index++;
                }
            }
            for (int i = 0; i < unlinkedMarkers.Count; i++)
            {
                id[index] = 0;
                tmp_gp[index] = unlinkedMarkers[i];
                // Unlinked and deleted markers are passed with position 0.
                mi[index] = 0;
                index++;
            }
            for (int i = 0; i < delMarkers.Count; i++)
            {
                id[index] = -1;
                tmp_gp[index] = delMarkers[i];
                mi[index] = 0;
                index++;
            }
            for (int i = 0; i < markerNumber; i++)
            {
                int loc = tmp_gp[i] - 1;
                gp[loc] = id[i];
            }
            // Names travel as one flat array of character codes, with name i in slots i*len to
            // i*len+len-1; e.g. with len 12 the second name starts at slot 12.
            int[] chrNameInt = new int[groupNum * mapFile.dataChromosomeNameLen]; // CHAR
            for (int i = 0; i < chromNameCharList.Count; i++)
            {
                for (int j = 0; j < chromNameCharList[i].Length && j < mapFile.dataChromosomeNameLen; j++)
                {
                    // Each character is encoded on its own as ASCII, so a character outside ASCII
                    // is stored as the code of '?'.
                    int b = new System.Text.ASCIIEncoding().GetBytes(chromNameCharList[i][j].ToString())[0];
                    chrNameInt[i * mapFile.dataChromosomeNameLen + j] = b;
                }
            }
            // markerNumber_Ana counts only markers inside chromosomes, while unlinked and deleted
            // counts go separately; tmp_gp gives the output order and gp each marker's group code.
            mapFile.CMPOUTPUT(stringLen, filePath, markerNumber, gp, markerNumber_Ana,
            unMarkerNumber, delMarkerNumber, groupNum, chrNameInt, gn, tmp_gp, mi, DistanceMatrix);
        }
        /// <summary>
        /// 移动标记到某个群
        /// </summary>
        /// <param name="markerID"></param>
        /// <param name="targetGroup"></param>
        /// <param name="moveOption"></param>
        public void GroupMarkerMove(int markerID, int targetGroup, int moveOption)
        {
            int groupNum = chromosomes.Count;
            int markerNumber = mapFile.numberOfMarkers;
            int markerNumber_Ana = 0;
            int unMarkerNumber = unlinkedMarkers.Count;
            int delMarkerNumber = delMarkers.Count;
            int[] gn = new int[groupNum];
            int[] gs = new int[groupNum];

            int[] gp = new int[markerNumber];
            int[] mp = new int[markerNumber];
            float[] mi = new float[markerNumber];
            int idx = 0;  //被移动的标记的索引

            int[] id = new int[markerNumber];
            int index = 0;
            for (int i = 0; i < chromosomes.Count; i++)
            {
                int chrNum = chromosomes[i].MarkerId.Count;
                gn[i] = chrNum;
                // Current step codes go in unchanged, because moving a marker runs no map step.
                gs[i] = chromosomes[i].Stepnum;
                markerNumber_Ana += chrNum;
                for (int j = 0; j < chrNum; j++)
                {
                    id[index] = i + 1;
                    mp[index] = chromosomes[i].MarkerId[j];
                    // idx is the marker's 1-based slot in the flattened mp, not its ID; e.g. mp
                    // {3,1,2,4} and markerID 2 give idx 3. It stays 0 when the ID is found
                    // nowhere.
                    if (mp[index] == markerID) { idx = index + 1; }
                    if (chromosomes[i].Dis != null && chromosomes[i].Dis.Count == chrNum)
                    {
                        mi[index] = Convert.ToSingle(chromosomes[i].Dis[j]);
                    }
                    index++;
                }
            }
            for (int i = 0; i < unlinkedMarkers.Count; i++)
            {
                id[index] = 0;
                mp[index] = unlinkedMarkers[i];
                if (mp[index] == markerID) { idx = index + 1; }
                mi[index] = 0;
                index++;
            }
            for (int i = 0; i < delMarkers.Count; i++)
            {
                id[index] = -1;
                mp[index] = delMarkers[i];
                if (mp[index] == markerID) { idx = index + 1; }
                mi[index] = 0;
                index++;
            }
            for (int i = 0; i < markerNumber; i++)
            {
                int loc = mp[i] - 1;
                gp[loc] = id[i];
            }
            // The routine may change group sizes, step codes, group codes, layout and positions,
            // and it updates the three marker counts by reference; targetGroup and moveOption are
            // passed as given.
            mapFile.MAPGROUPMARKERMOVE(idx, targetGroup, moveOption, groupNum, markerNumber, ref markerNumber_Ana,
            ref unMarkerNumber, ref delMarkerNumber, gn, gs, gp, mp, mi);
            // GetList regroups the returned mp by the returned gp. chromosomes is indexed by group
            // number, so the returned group count must not exceed chromosomes.Count. Trailing
            // groups left without markers still get an empty list, so no chromosome keeps its old IDs.
            List<List<int>> gList = GetList(gp, mp);
            while (gList.Count < chromosomes.Count) { gList.Add(new List<int>()); }
            // preChrMarker tracks the group-by-group layout of mi: group i's positions start after
            // the sizes of all earlier groups.
            int preChrMarker = 0;
            for (int i = 0; i < gList.Count; i++)
            {
                chromosomes[i].Stepnum = gs[i];
                chromosomes[i].MarkerId = gList[i];
                chromosomes[i].MarkerNames.Clear();
                for (int j = 0; j < chromosomes[i].MarkerId.Count; j++)
                {
                    int markerID2 = chromosomes[i].MarkerId[j] - 1;
                    chromosomes[i].MarkerNames.Add(mapFile.markerNames[markerID2]);
                }
                chromosomes[i].Dis.Clear();
                // Positions are reloaded only for chromosomes at step 2 or later; a step-1
                // chromosome ends with an empty Dis, but the offset still advances past its
                // markers, e.g. sizes 2 and 3 make group 2 read mi[2] to mi[4].
                if (chromosomes[i].Stepnum > 1)
                {
                    for (int j = preChrMarker; j < preChrMarker + chromosomes[i].MarkerId.Count; j++)
                    {
                        chromosomes[i].Dis.Add(mi[j]);
                    }
                }
                preChrMarker += gList[i].Count;
            }
        }
        /// <summary>
        /// 移动群
        /// </summary>
        /// <param name="groupNum"></param>
        /// <param name="moveOption"></param>
        public void GroupMove(int groupNum, int moveOption)
        {
            // Moves a whole group: groupNum and moveOption go to MAPGROUPMOVE as given, together
            // with the same flattened state that GroupMarkerMove builds.
            int groupsNum = chromosomes.Count;
            int markerNumber = mapFile.numberOfMarkers;
            int[] gn = new int[groupsNum];
            int[] gs = new int[groupsNum];
            int[] gp = new int[markerNumber];

            int[] mp = new int[markerNumber];
            float[] mi = new float[markerNumber];
            int[] id = new int[markerNumber];
            int index = 0;
            for (int i = 0; i < chromosomes.Count; i++)
            {
                int chrNum = chromosomes[i].MarkerId.Count;
                gn[i] = chrNum;
                gs[i] = chromosomes[i].Stepnum;
                for (int j = 0; j < chrNum; j++)
                {
                    id[index] = i + 1;
                    mp[index] = chromosomes[i].MarkerId[j];
                    if (chromosomes[i].Dis != null && chromosomes[i].Dis.Count == chrNum)
                    {
                        mi[index] = Convert.ToSingle(chromosomes[i].Dis[j]);
                    }
                    index++;
                }
            }
            for (int i = 0; i < unlinkedMarkers.Count; i++)
            {
                id[index] = 0;
                mp[index] = unlinkedMarkers[i];
                mi[index] = 0;
                index++;
            }
            for (int i = 0; i < delMarkers.Count; i++)
            {
                id[index] = -1;
                mp[index] = delMarkers[i];
                mi[index] = 0;
                index++;
            }
            for (int i = 0; i < markerNumber; i++)
            {
                int loc = mp[i] - 1;
                gp[loc] = id[i];
            }
            // Unlike GroupMarkerMove, no counts come back by reference and the group list is not
            // padded, so only the first gList.Count chromosomes are rewritten.
            mapFile.MAPGROUPMOVE(groupNum, moveOption, groupsNum, markerNumber, gn, gs, gp, mp, mi);
            List<List<int>> gList = GetList(gp, mp);
            int preChrMarker = 0;
            for (int i = 0; i < gList.Count; i++)
            {
                chromosomes[i].Stepnum = gs[i];
                chromosomes[i].MarkerId = gList[i];
                chromosomes[i].MarkerNames.Clear();
                for (int j = 0; j < chromosomes[i].MarkerId.Count; j++)
                {
                    int markerID2 = chromosomes[i].MarkerId[j] - 1;
                    chromosomes[i].MarkerNames.Add(mapFile.markerNames[markerID2]);
                }
                chromosomes[i].Dis.Clear();
                // As in GroupMarkerMove, positions come back only for chromosomes at step 2 or
                // later and are read from mi at the running offset.
                if (chromosomes[i].Stepnum > 1)
                {
                    for (int j = preChrMarker; j < preChrMarker + chromosomes[i].MarkerId.Count; j++)
                    {
                        chromosomes[i].Dis.Add(mi[j]);
                    }
                }
                preChrMarker += gList[i].Count;
            }
        }
        /// <summary>
        /// 连锁群反向
        /// </summary>
        /// <param name="num"></param>
        public void GroupReverse(int num)
        {
            // Only grouped chromosomes are passed to the routine, and num must be a valid index;
            // unlike Order, an empty chromosome is still passed.
            if (chromosomes[num].Stepnum < 1) { return; }
            int markerNumInChr = chromosomes[num].MarkerId.Count;
            int[] mp = new int[markerNumInChr];
            float[] mi = new float[markerNumInChr];

            for (int i = 0; i < chromosomes[num].MarkerId.Count; i++)
            {
                mp[i] = chromosomes[num].MarkerId[i];
                if (chromosomes[num].Dis != null && chromosomes[num].Dis.Count == chromosomes[num].MarkerId.Count)
                {
                    mi[i] = Convert.ToSingle(chromosomes[num].Dis[i]);
                }
            }
            // MAPGROUPREVERSE rewrites mp and mi, and both are copied back as the chromosome's new
            // order and positions.
            mapFile.MAPGROUPREVERSE(markerNumInChr, mp, mi);
            chromosomes[num].MarkerId.Clear();
            chromosomes[num].MarkerNames.Clear();
            chromosomes[num].Dis.Clear();
            for (int i = 0; i < markerNumInChr; i++)
            {
                chromosomes[num].MarkerId.Add(mp[i]);
                chromosomes[num].Dis.Add(mi[i]);
            }
            chromosomes[num].MarkerNames = GetNames(chromosomes[num].MarkerId);
            // The attribute gains a fixed "Reverse" tag while Stepnum keeps its value.
            chromosomes[num].Attribute += "Reverse";
        }
        
        #region 连锁驱动需要的函数
        #region 获取字符串属性
        /// <summary>
        /// 获取步骤类型的字符串
        /// </summary>
        /// <param name="stepNum"></param>
        /// <returns></returns>
        public string GetStepType(int stepNum)
        {
            // Builds a new label for one step code from mapPar, e.g. step 1 with grouping method 2
            // and threshold 50 gives "/Group:ByDistance-50", and step 2 with method 1 gives
            // "/Order:nnTwoOpt". An unknown method leaves only the prefix, and a step code outside
            // 1 to 3 gives an empty string.
            string str = string.Empty;
            if (stepNum == 1)
            {
                if (str.IndexOf("/Group:") >= 0)
                {
                    str.Remove(str.IndexOf("/Group:"));
                }
                str += "/Group:";
                if (mapPar.groupingMethod == 1)
                {
                    str += "In One Group";
                }
                else if (mapPar.groupingMethod == 2)
                {
                    str += "ByDistance-" + (Convert.ToSingle(mapPar.valueOfThresholdDIS));
                }
            }
            else if (stepNum == 2)
            {
                if (str.IndexOf("/Order:") >= 0)
                {
                    str.Remove(str.IndexOf("/Order:"));
                }
                str += "/Order:";
                if (mapPar.orderingMethod == 1)
                {
                    str += "nnTwoOpt";
                }
                else if (mapPar.orderingMethod == 2)
                {
                    str += "By Anchor Order";
                }
            }
            else if (stepNum == 3)
            {
                if (str.IndexOf("/Ripple:") >= 0)
                {
                    str.Remove(str.IndexOf("/Ripple:"));
                }
                str += "/Ripple:";
                if (mapPar.rippleCriteria == 1)
                {
                    str += "DIS";
                }
                // The window size is appended for every ripple criterion, e.g. criterion 2 with
                // window 5 gives "/Ripple:-5".
                str = str + "-" + mapPar.windowSize;
            }
            return str;
        }
        #endregion
        #region 获取数据获取列表
        /// <summary>
        /// 修改列表数据以及菜单状态字符串
        /// </summary>
        /// <param name="stepNum"></param>
        /// <param name="group"></param>
        /// <param name="order"></param>
        /// <param name="position"></param>
        /// <param name="groupStatus"></param>
        public void GetListData(int stepNum, int[] group, int[] order, float[] position, int[] groupStatus)
        {
            // Rebuilds the chromosomes after a global step: GetList splits order by the group
            // codes, then chromosome i takes step code groupStatus[i], gains the label and reloads
            // its names and positions. chromosomes must already hold at least as many entries as
            // there are groups.
            string stepType = GetStepType(stepNum);
            List<List<int>> list = GetList(group, order);
            int preChrMarker = 0;
            for (int i = 0; i < list.Count; i++)
            {
                chromosomes[i].Stepnum = groupStatus[i];
                chromosomes[i].MarkerId = list[i];
                chromosomes[i].Attribute += stepType;
                chromosomes[i].MarkerNames.Clear();
                for (int j = 0; j < chromosomes[i].MarkerId.Count; j++)
                {
                    int markerID = chromosomes[i].MarkerId[j] - 1;
                    chromosomes[i].MarkerNames.Add(mapFile.markerNames[markerID]);
                }
                chromosomes[i].Dis.Clear();
                // Unlike the move methods, positions are reloaded for every group whatever its
                // step code; position must follow order's group-by-group layout, e.g. sizes 2 and
                // 3 read position[0..1] then position[2..4].
                for (int j = preChrMarker; j < preChrMarker + chromosomes[i].MarkerId.Count; j++)
                {
                    chromosomes[i].Dis.Add(position[j]);
                }
                preChrMarker += list[i].Count;
            }
        }
        /// <summary>
        /// //根据RI\排序\分群后的数据获得分群ID,未分群ID及未分群ID的列表
        /// </summary>
        /// <param name="data"></param>
        /// <param name="order"></param>
        /// <returns></returns>
        public List<List<int>> GetList(int[] data, int[] order)
        {
            // Refills the unlinked and deleted lists as a side effect: code 0 goes to
            // unlinkedMarkers and negative codes to delMarkers, each stored as a 1-based ID.
            unlinkedMarkers.Clear();
            delMarkers.Clear();
            List<int> narray = new List<int>();
            List<List<int>> larray = new List<List<int>>();
            int maxGroup = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] > 0)
                {
                    if (data[i] > maxGroup)
                    {
                        maxGroup = data[i];
                    }
                }
                else if (data[i] == 0)
                {
                    unlinkedMarkers.Add(i + 1);
                }
                else if (data[i] < 0)
                {
                    delMarkers.Add(i + 1);
                }
            }
            // One list per group number from 1 to the largest, so an unused number in between
            // yields an empty list and list index equals group number minus 1.
            for (int j = 1; j <= maxGroup; j++)
            {
                List<int> markers = new List<int>();
                for (int i = 0; i < data.Length; i++)
                {
                    if (data[i] == j)
                    {
                        markers.Add(i + 1);
                    }
                }
                larray.Add(markers);
                narray.Add(markers.Count);
            }
            int index = 0;
            // With an order of matching length, each group's ascending IDs are overwritten by
            // order's entries taken in sequence; e.g. data {2,1,1,0,2} gives {2,3},{1,5}, and
            // order {3,2,5,1,4} turns them into {3,2},{5,1}. Later entries for unlinked and
            // deleted markers are not used.
            if (order != null && order.Length == data.Length)
            {
                for (int k = 0; k < narray.Count; k++)
                {
                    for (int l = 0; l < narray[k]; l++)
                    {
                        larray[k][l] = order[index]; //更新chr表中marker的对应顺序号
                        index++;
                    }
                }
            }
            return larray;
        }
        /// <summary>
        /// 根据标记的编号列表获取数据
        /// </summary>
        /// <param name="marker"></param>
        /// <returns></returns>
        public List<string> GetNames(List<int> marker)
        {
            // Maps 1-based IDs to names in the same order; an ID of 0 or above the name count
            // throws.
            List<string> ns = new List<string>();
            for (int i = 0; i < marker.Count; i++)
            {
                ns.Add(mapFile.markerNames[marker[i] - 1]);
            }
            return ns;
        }
        /// <summary>
        /// 获取区间距离
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<double> GetInterval(List<double> data)
        {
            List<double> distances = new List<double>();
            // With markerSpaceType 1, the same list instance is returned. Otherwise positions
            // become gaps from the previous marker, starting with 0, e.g. {0,10,25} gives
            // {0,10,15}, and an empty list gives {0}.
            if (mapFile.markerSpaceType == 1) //1代表数据是区间距离，不用处理
            {
                return data;
            }
            distances.Add(0);
            for (int i = 1; i < data.Count; i++)
            {
                distances.Add(data[i] - data[i - 1]);
            }
            return distances;
        }
        /// <summary>
        /// 根据区间获取位置数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<double> GetPosition(List<double> data)
        {
            List<double> distances = new List<double>();
            // Inverse of GetInterval: with type 1, gaps are summed into positions, e.g. {0,10,15}
            // gives {0,10,25}; any other type returns the same list instance.
            if (mapFile.markerSpaceType == 1) //1代表数据是区间距离，需要累加
            {
                double mySum = 0;
                for (int i = 0; i < data.Count; i++)
                {
                    mySum += data[i];
                    distances.Add(mySum);
                }
                return distances;
            }
            else
            {
                return data;
            }
        }
        /// <summary>
        /// 已经被处理的差标记
        /// </summary>
        public List<int> GetUntreatedMarker(int markernum, List<List<int>> groupAnchor)
        {
            // Returns, in ascending order, the IDs from 1 to markernum that appear in no anchor
            // group; e.g. markernum 5 with groups {1,3},{4} gives {2,5}. List.Contains makes the
            // cost grow with markers times anchored entries.
            List<int> NoChoice = new List<int>();
            List<int> Choice = new List<int>();
            for (int i = 0; i < groupAnchor.Count; i++)
            {
                Choice.AddRange(groupAnchor[i]);
            }
            for (int i = 1; i <= markernum; i++)
            {
                if (!Choice.Contains(i))
                {
                    NoChoice.Add(i);
                }
            }
            return NoChoice;
        }
        #endregion
        #endregion

        /// <summary>
        /// 修改锚数量
        /// </summary>
        /// <param name="anchor"></param>
        public void ChangeList(ref List<List<int>> anchor)
        {
            // Drops empty inner lists and keeps the rest in order; the caller's variable then
            // refers to a new outer list whose inner lists are the same instances.
            List<List<int>> newAnchor = new List<List<int>>();
            foreach (List<int> cm in anchor)
            {
                if (cm.Count > 0) { newAnchor.Add(cm); }
            }
            anchor = newAnchor;
        }
        /// <summary>
        /// 矩阵反向
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public float[] ChangeArrayNegative(float[] data)
        {
            // Returns a new array with each value's sign flipped and leaves the input unchanged.
            int markerNum = data.GetLength(0);
            float[] retData = new float[markerNum];
            for (int i = 0; i < markerNum; i++)
            {
                retData[i] = -1 * data[i];
            }
            return retData;
        }
        /// <summary>
        /// Returns a new array in which each value above 0.5 becomes 1 minus itself and the others
        /// are copied, e.g. {0.2, 0.7, 0.5} gives {0.2, about 0.3, 0.5}.
        /// </summary>
        public float[] ChangeArrayRec(float[] data)
        {
            float[] retData = new float[data.Length];
            for (int i = 0; i < data.Length; i++)
            {
                float a = data[i];
                if (a > 0.5)
                {
                    retData[i] = 1 - a;
                }
                else
                {
                    retData[i] = a;
                }
            }
            return retData;
        }
    }
}
