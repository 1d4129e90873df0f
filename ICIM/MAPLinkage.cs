using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ICIM
{
    /// <summary>
    /// Linkage map of the MAP view and driver of the native map routines (the sibling of
    /// CMPLinkage, with anchors). Marker IDs are 1-based indexes into mapFile.markerNames; every
    /// ID is in exactly one of chromosomes (chromosome i is group i+1), unlinkedMarkers or
    /// delMarkers.
    /// </summary>
    public class MAPLinkage
    {
        public MAPFile mapFile;
        public MAPPar mapPar;
        public List<ChrData> chromosomes;
        public List<int> unlinkedMarkers;
        public List<int> delMarkers;
        /// <summary>
        /// anchorID[k] holds the marker IDs of "Anchor k+1".
        /// </summary>
        public List<List<int>> anchorID;

        private static readonly string[] dataTypes = { "LOD", "REC", "DIS" };

        public MAPLinkage()
        {
            mapFile = new MAPFile();
            mapPar = new MAPPar();
            chromosomes = new List<ChrData>();
            unlinkedMarkers = new List<int>();
            delMarkers = new List<int>();
            anchorID = new List<List<int>>();
        }

        public void CloseDll()
        {
            mapFile.CloseFortran();
        }

        /// <summary>
        /// Reads the parameter file and takes the anchors of the input file.
        /// </summary>
        public void GetData()
        {
            mapPar = (MAPPar)mapFile.GetParClass();
            anchorID = GetAnchorList(mapFile.anchor.ToList());
        }

        public void ClearData()
        {
            chromosomes = new List<ChrData>();
            unlinkedMarkers = new List<int>();
            delMarkers = new List<int>();
            mapFile.ClearData(false);
        }

        public void Group(ref int genomeStatus)
        {
            int n = mapFile.numberOfMarkers;
            int method = mapPar.groupingMethod;
            int byWhat = method == 2 ? mapPar.byGroupDataType : mapPar.byThresholdDataType;
            float value = method == 2 ? mapPar.groupNumber : (float)GetThreshold(byWhat);
            int[] gp = new int[n];
            mapFile.MAPGROUPING(TypeSoftware.SoftwareMAP, method, byWhat, value, n, GetAnchorInt(anchorID, n).ToArray(), gp, ref mapFile.errorNum);
            List<List<int>> groups = GetList(gp, null, 0);
            chromosomes.Clear();
            for (int i = 0; i < groups.Count; i++)
            {
                ChrData chr = new ChrData();
                chr.Stepnum = 1;
                chr.ChrName = "Chromosome" + (i + 1).ToString();
                chr.MarkerId = groups[i];
                chr.MarkerNames = GetNames(groups[i]);
                chr.Attribute += GetStepType(1);
                chromosomes.Add(chr);
            }
            genomeStatus = 1;
        }

        public void OrderAll(ref int genomeStatus)
        {
            if (chromosomes.Count == 0) { return; }
            genomeStatus = 2;
            int[] gn, gs, gp, mp;
            float[] mi;
            int n = Pack(genomeStatus, out gn, out gs, out gp, out mp, out mi);
            mapFile.MAPORDERINGALL(TypeSoftware.SoftwareMAP, mapPar.orderingMethod, GetOrderDataType(), mapPar.initialOrder,
                mapPar.nearestNeighboringNumber, mapPar.improvementAlgorithm, n, chromosomes.Count, gn, gs, ref genomeStatus,
                GetAnchorInt(anchorID, n).ToArray(), gp, mp, mi, ref mapFile.errorNum);
            GetListData(genomeStatus, gp, mp, mi, gs);
        }

        public void Order(int num)
        {
            ChrData chr = chromosomes[num];
            if (chr.Stepnum < 1 || chr.MarkerId.Count == 0) { return; }
            int[] mp = chr.MarkerId.ToArray();
            float[] mi = GetPositions(chr);
            List<int> anchors = GetAnchorInt(anchorID, mapFile.markerNames.Count);
            int[] an = mp.Select(id => anchors[id - 1]).ToArray();
            mapFile.MAPORDERING(TypeSoftware.SoftwareMAP, mapPar.orderingMethod, GetOrderDataType(), mapPar.initialOrder,
                mapPar.nearestNeighboringNumber, mapPar.improvementAlgorithm, mp.Length, an, mp, mi, ref mapFile.errorNum);
            SetMarkers(chr, mp, mi);
            chr.Attribute += GetStepType(2);
            chr.Stepnum = 2;
        }

        public void RipplingAll(ref int genomeStatus)
        {
            if (chromosomes.Count == 0) { return; }
            genomeStatus = 3;
            int[] gn, gs, gp, mp;
            float[] mi;
            int n = Pack(genomeStatus, out gn, out gs, out gp, out mp, out mi);
            mapFile.MAPRIPPLINGALL(TypeSoftware.SoftwareMAP, mapPar.rippleCriteria, mapPar.windowSize, n, chromosomes.Count,
                gn, gs, ref genomeStatus, gp, mp, mi, ref mapFile.errorNum);
            GetListData(genomeStatus, gp, mp, mi, gs);
        }

        /// <summary>
        /// Rippling needs at least three markers; smaller chromosomes are left as they are.
        /// </summary>
        public void Rippling(int num)
        {
            ChrData chr = chromosomes[num];
            if (chr.Stepnum < 1 || chr.MarkerId.Count <= 2) { return; }
            int[] mp = chr.MarkerId.ToArray();
            float[] mi = GetPositions(chr);
            mapFile.MAPRIPPLING(TypeSoftware.SoftwareMAP, mapPar.rippleCriteria, mapPar.windowSize, mp.Length, mp, mi, ref mapFile.errorNum);
            SetMarkers(chr, mp, mi);
            chr.Attribute += GetStepType(3);
            chr.Stepnum = 3;
        }

        /// <summary>
        /// Writes the map files into the input's folder; the view then moves them to Results.
        /// </summary>
        public void Output()
        {
            if (chromosomes.Count == 0) { return; }
            int[] gn, gs, gp, mp;
            float[] mi;
            int n = Pack(0, out gn, out gs, out gp, out mp, out mi);
            int len = mapFile.dataChromosomeNameLen;
            // Each name takes len slots of character codes, padded with spaces.
            int[] chrNameInt = new int[chromosomes.Count * len];
            for (int i = 0; i < chromosomes.Count; i++)
            {
                byte[] name = Encoding.ASCII.GetBytes(chromosomes[i].ChrName.PadRight(len).Substring(0, len));
                for (int j = 0; j < len; j++)
                {
                    chrNameInt[i * len + j] = name[j];
                }
            }
            mapFile.MAPOUTPUT(mapFile.GetL(mapFile.filePath), mapFile.filePath, n, GetAnchorInt(anchorID, n).ToArray(), gp,
                gn.Sum(), unlinkedMarkers.Count, delMarkers.Count, chromosomes.Count, chrNameInt, gn, mp, mi,
                mapFile.GetIntBool(mapPar.isLODmatrix), mapFile.GetIntBool(mapPar.isRecombination),
                mapFile.GetIntBool(mapPar.isDistancematrix), mapFile.GetIntBool(mapPar.isInputFiles));
        }

        /// <summary>
        /// targetGroup is 1-based, chromosomes.Count+1 for unlinked and +2 for deleted; moveOption
        /// 1 up one place, 2 down one, 3 to the end of the target, 4 to its best place.
        /// </summary>
        public void GroupMarkerMove(int markerID, int targetGroup, int moveOption)
        {
            int[] gn, gs, gp, mp;
            float[] mi;
            int n = Pack(0, out gn, out gs, out gp, out mp, out mi);
            // The native routine takes the marker's 1-based place in the packed order.
            int idx = Array.IndexOf(mp, markerID) + 1;
            int mapped = gn.Sum();
            int unlinked = unlinkedMarkers.Count;
            int deleted = delMarkers.Count;
            mapFile.MAPGROUPMARKERMOVE(idx, targetGroup, moveOption, chromosomes.Count, n, ref mapped, ref unlinked, ref deleted,
                gn, gs, gp, mp, mi);
            List<List<int>> gList = GetList(gp, mp, chromosomes.Count);
            int preChrMarker = 0;
            for (int i = 0; i < chromosomes.Count; i++)
            {
                chromosomes[i].Stepnum = gs[i];
                // Positions are kept only for ordered chromosomes.
                float[] pos = chromosomes[i].Stepnum > 1 ? mi.Skip(preChrMarker).Take(gList[i].Count).ToArray() : new float[0];
                SetMarkers(chromosomes[i], gList[i].ToArray(), pos);
                preChrMarker += gList[i].Count;
            }
        }

        public void GroupReverse(int num)
        {
            ChrData chr = chromosomes[num];
            if (chr.Stepnum < 1) { return; }
            int[] mp = chr.MarkerId.ToArray();
            float[] mi = GetPositions(chr);
            mapFile.MAPGROUPREVERSE(mp.Length, mp, mi);
            SetMarkers(chr, mp, mi);
            chr.Attribute += "Reverse";
        }

        /// <summary>
        /// Intervals between neighbouring markers; data already holding intervals
        /// (markerSpaceType 1) is returned as it is.
        /// </summary>
        public List<double> GetInterval(List<double> dis)
        {
            if (mapFile.markerSpaceType == 1)
            {
                return dis;
            }
            List<double> distances = new List<double>();
            distances.Add(0);
            for (int i = 1; i < dis.Count; i++)
            {
                distances.Add(dis[i] - dis[i - 1]);
            }
            return distances;
        }

        /// <summary>
        /// Anchor number (1-based, 0 for none) of each marker, indexed by marker ID - 1.
        /// </summary>
        public List<int> GetAnchorInt(List<List<int>> anchorID, int markerCount)
        {
            List<int> anchors = new List<int>(new int[markerCount]);
            for (int k = 0; k < anchorID.Count; k++)
            {
                foreach (int id in anchorID[k])
                {
                    anchors[id - 1] = k + 1;
                }
            }
            return anchors;
        }

        /// <summary>
        /// The inverse of GetAnchorInt: list k-1 holds the IDs of anchor k, empty anchors kept.
        /// </summary>
        public List<List<int>> GetAnchorList(List<int> anchorPerMarker)
        {
            List<List<int>> anchors = new List<List<int>>();
            for (int k = 1; k <= (anchorPerMarker.Count == 0 ? 0 : anchorPerMarker.Max()); k++)
            {
                List<int> ids = new List<int>();
                for (int i = 0; i < anchorPerMarker.Count; i++)
                {
                    if (anchorPerMarker[i] == k)
                    {
                        ids.Add(i + 1);
                    }
                }
                anchors.Add(ids);
            }
            return anchors;
        }

        /// <summary>
        /// Step label added to a chromosome's Attribute. It holds no spaces, because the group
        /// file reads the Attribute back as one token.
        /// </summary>
        public string GetStepType(int stepNum)
        {
            if (stepNum == 1)
            {
                string[] methods = { "Threshold", "GroupNumber", "AnchorOnly" };
                int byWhat = mapPar.groupingMethod == 2 ? mapPar.byGroupDataType : mapPar.byThresholdDataType;
                string value = mapPar.groupingMethod == 2 ? mapPar.groupNumber.ToString() : GetThreshold(byWhat).ToString();
                return "/Group:" + methods[mapPar.groupingMethod - 1] + (mapPar.groupingMethod == 3 ? "" : "-" + dataTypes[byWhat - 1] + "-" + value);
            }
            else if (stepNum == 2)
            {
                string[] methods = { "Seriation", "k-Optimality", "AnchorOrder", "InputOrder" };
                return "/Order:" + methods[mapPar.orderingMethod - 1] + (mapPar.orderingMethod == 4 ? "" : "-" + dataTypes[GetOrderDataType() - 1]);
            }
            else if (stepNum == 3)
            {
                return "/Ripple:" + dataTypes[mapPar.rippleCriteria - 1] + "-" + mapPar.windowSize;
            }
            return string.Empty;
        }

        private double GetThreshold(int byWhat)
        {
            return byWhat == 1 ? mapPar.valueOfThresholdLOD : byWhat == 2 ? mapPar.valueOfThresholdREC : mapPar.valueOfThresholdDIS;
        }

        private int GetOrderDataType()
        {
            return mapPar.orderingMethod == 2 ? mapPar.kOptimalityDataType : mapPar.orderingMethod == 3 ? mapPar.anchorOrderDataType : mapPar.seriationDataType;
        }

        /// <summary>
        /// Packs the map for the native routines: gn and gs per chromosome (gs is the given step,
        /// or each Stepnum for 0), gp the group of each marker ID (0 unlinked, -1 deleted), mp the
        /// IDs chromosome by chromosome, then unlinked, then deleted, and mi their positions (0
        /// where none). Returns the marker count.
        /// </summary>
        private int Pack(int step, out int[] gn, out int[] gs, out int[] gp, out int[] mp, out float[] mi)
        {
            int n = mapFile.markerNames.Count;
            gn = new int[chromosomes.Count];
            gs = new int[chromosomes.Count];
            gp = new int[n];
            mp = new int[n];
            mi = new float[n];
            int index = 0;
            for (int i = 0; i < chromosomes.Count; i++)
            {
                gn[i] = chromosomes[i].MarkerId.Count;
                gs[i] = step > 0 ? step : chromosomes[i].Stepnum;
                GetPositions(chromosomes[i]).CopyTo(mi, index);
                foreach (int id in chromosomes[i].MarkerId)
                {
                    gp[id - 1] = i + 1;
                    mp[index++] = id;
                }
            }
            foreach (int id in unlinkedMarkers)
            {
                mp[index++] = id;
            }
            foreach (int id in delMarkers)
            {
                gp[id - 1] = -1;
                mp[index++] = id;
            }
            return n;
        }

        /// <summary>
        /// Rebuilds the chromosomes after a native call from the group of each marker and the
        /// packed order and positions.
        /// </summary>
        private void GetListData(int stepNum, int[] gp, int[] mp, float[] mi, int[] gs)
        {
            string stepType = GetStepType(stepNum);
            List<List<int>> list = GetList(gp, mp, chromosomes.Count);
            int preChrMarker = 0;
            for (int i = 0; i < chromosomes.Count; i++)
            {
                chromosomes[i].Stepnum = gs[i];
                chromosomes[i].Attribute += stepType;
                SetMarkers(chromosomes[i], list[i].ToArray(), mi.Skip(preChrMarker).Take(list[i].Count).ToArray());
                preChrMarker += list[i].Count;
            }
        }

        /// <summary>
        /// Groups 1..max(groupNum, highest group in gp), their IDs taken in packed order from mp
        /// (ascending when mp is null); unlinkedMarkers and delMarkers are rebuilt from gp.
        /// </summary>
        private List<List<int>> GetList(int[] gp, int[] mp, int groupNum)
        {
            unlinkedMarkers.Clear();
            delMarkers.Clear();
            List<List<int>> groups = new List<List<int>>();
            for (int k = 0; k < Math.Max(groupNum, gp.Length == 0 ? 0 : gp.Max()); k++)
            {
                groups.Add(new List<int>());
            }
            foreach (int id in mp ?? Enumerable.Range(1, gp.Length).ToArray())
            {
                int g = gp[id - 1];
                if (g > 0)
                {
                    groups[g - 1].Add(id);
                }
            }
            for (int i = 0; i < gp.Length; i++)
            {
                if (gp[i] == 0)
                {
                    unlinkedMarkers.Add(i + 1);
                }
                else if (gp[i] < 0)
                {
                    delMarkers.Add(i + 1);
                }
            }
            return groups;
        }

        public List<string> GetNames(List<int> ids)
        {
            return ids.Select(id => mapFile.markerNames[id - 1]).ToList();
        }

        private float[] GetPositions(ChrData chr)
        {
            float[] mi = new float[chr.MarkerId.Count];
            if (chr.Dis.Count == chr.MarkerId.Count)
            {
                for (int i = 0; i < mi.Length; i++)
                {
                    mi[i] = (float)chr.Dis[i];
                }
            }
            return mi;
        }

        private void SetMarkers(ChrData chr, int[] mp, float[] mi)
        {
            chr.MarkerId = mp.ToList();
            chr.MarkerNames = GetNames(chr.MarkerId);
            chr.Dis = mi.Select(p => (double)p).ToList();
        }
    }
}
