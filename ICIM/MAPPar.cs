/*
 * Holds the settings for map construction: grouping, ordering, rippling and output choices.
 * MAPLinkage reads these fields directly when it calls the native routines and when it builds step
 * labels. The constructor loads the defaults, so an instance is usable before any Read. Read and
 * Save both handle seven value lines by position rather than by label, so the two must change
 * together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICIM.Src.Module.MAP;

namespace ICIM
{
    /// <summary>
    /// Parameters of linkage-map construction. The native MAP routines get them as arguments, so
    /// the file only keeps them between sessions. Layout as CMPPar: head lines starting with "!",
    /// then value lines, values first and a label after them.
    /// </summary>
    public class MAPPar : ParBase
    {
        public int groupingMethod;          // 1 threshold, 2 group number, 3 anchor only
        public int byThresholdDataType;     // 1 LOD, 2 REC, 3 DIS
        /// <summary>
        /// Used instead of byThresholdDataType when groupingMethod is 2, with the same codes.
        /// </summary>
        public int byGroupDataType;
        /// <summary>
        /// Only the threshold chosen by byThresholdDataType is used; for example, code 2 makes the
        /// grouping threshold valueOfThresholdREC, which is 0.3 by default.
        /// </summary>
        public double valueOfThresholdLOD;
        public double valueOfThresholdREC;
        public double valueOfThresholdDIS;
        /// <summary>
        /// Group count for groupingMethod 2; MAPLinkage passes it to the native grouping as a
        /// float.
        /// </summary>
        public int groupNumber;
        public int orderingMethod;          // 1 seriation, 2 k-optimality, 3 anchor order, 4 input order
        /// <summary>
        /// MAPLinkage takes kOptimalityDataType for orderingMethod 2, anchorOrderDataType for 3,
        /// and seriationDataType for any other method.
        /// </summary>
        public int seriationDataType;
        public int kOptimalityDataType;
        public int anchorOrderDataType;
        public int initialOrder;            // 1 NN initials, 2 previous order, 3 shortest NN
        public int improvementAlgorithm;    // 1 2-OptTSP, 2 3-OptTSP, 3 2-OptMAP, 4 3-OptMAP
        public int nearestNeighboringNumber;
        /// <summary>
        /// A code into LOD, REC and DIS as above; in the step label it is followed by windowSize,
        /// so the defaults 1 and 5 read /Ripple:LOD-5.
        /// </summary>
        public int rippleCriteria;
        public int windowSize;
        public bool isLODmatrix;
        public bool isRecombination;
        public bool isDistancematrix;
        public bool isInputFiles;

        public MAPPar()
        {
            className = "MAPPar";
            // Gives every field a value before any Read, so a missing file leaves these defaults
            // in place.
            GetDefault();
        }

        /// <summary>
        /// A missing file keeps the values; a file that does not parse gives the defaults.
        /// </summary>
        public override void Read()
        {
            if (File.Exists(inputFilePARPathAbs))
            {
                string[] str = File.ReadAllLines(inputFilePARPathAbs);
                // Splitting on runs of blanks and tabs turns the label after the values into extra
                // tokens that are never read.
                char[] sep = new char[] { ' ', '\t', '\r', '\n' };
                List<string[]> v = new List<string[]>();
                for (int j = 0; j < str.Length; j++)
                {
                    // Only a '!' in the first column marks a comment.
                    if (str[j].IndexOf("!") != 0 && str[j].Trim() != string.Empty)
                    {
                        v.Add(str[j].Split(sep, StringSplitOptions.RemoveEmptyEntries));
                    }
                }
                try
                {
                    // Values are taken by position. A line with too few values fails here, either
                    // out of range or on a label token, and the catch then resets every field, so
                    // a bad file never leaves a mix of read and default values.
                    groupingMethod = Convert.ToInt32(v[0][0]);
                    byThresholdDataType = Convert.ToInt32(v[0][1]);
                    byGroupDataType = Convert.ToInt32(v[0][2]);
                    // Doubles are parsed with the current culture, the same culture Save writes
                    // them in through string concatenation.
                    valueOfThresholdLOD = Convert.ToDouble(v[1][0]);
                    valueOfThresholdREC = Convert.ToDouble(v[1][1]);
                    valueOfThresholdDIS = Convert.ToDouble(v[1][2]);
                    groupNumber = Convert.ToInt32(v[1][3]);
                    orderingMethod = Convert.ToInt32(v[2][0]);
                    seriationDataType = Convert.ToInt32(v[3][0]);
                    kOptimalityDataType = Convert.ToInt32(v[3][1]);
                    anchorOrderDataType = Convert.ToInt32(v[3][2]);
                    initialOrder = Convert.ToInt32(v[4][0]);
                    improvementAlgorithm = Convert.ToInt32(v[4][1]);
                    nearestNeighboringNumber = Convert.ToInt32(v[4][2]);
                    rippleCriteria = Convert.ToInt32(v[5][0]);
                    windowSize = Convert.ToInt32(v[5][1]);
                    isLODmatrix = intBool(Convert.ToInt32(v[6][0]));
                    isRecombination = intBool(Convert.ToInt32(v[6][1]));
                    isDistancematrix = intBool(Convert.ToInt32(v[6][2]));
                    isInputFiles = intBool(Convert.ToInt32(v[6][3]));
                }
                catch
                {
                    GetDefault();
                }
            }
        }

        public override void Save()
        {
            // Writes only when the input's folder exists, and overwrites the file.
            if (IsExists(inputFilePARPathAbs))
            {
                // Read counts value lines only, so the lines below must keep the order v[0] to
                // v[6] that it expects; the head lines are skipped there only if they begin with
                // '!'.
                StreamWriter sw = new StreamWriter(inputFilePARPathAbs, false, System.Text.Encoding.Default);
                // Twelve spaces separate the values from the label, which Read's split discards.
                string blank_12 = "            ";
                sw.WriteLine(MAP.Par_headGrouping);
                sw.WriteLine(groupingMethod + " " + byThresholdDataType + " " + byGroupDataType + blank_12 + MAP.Par_grouping);
                sw.WriteLine(valueOfThresholdLOD + " " + valueOfThresholdREC + " " + valueOfThresholdDIS + " " + groupNumber + blank_12 + MAP.Par_thresholds);
                sw.WriteLine(MAP.Par_headOrdering);
                sw.WriteLine(orderingMethod + blank_12 + MAP.Par_ordering);
                sw.WriteLine(seriationDataType + " " + kOptimalityDataType + " " + anchorOrderDataType + blank_12 + MAP.Par_orderingData);
                sw.WriteLine(initialOrder + " " + improvementAlgorithm + " " + nearestNeighboringNumber + blank_12 + MAP.Par_orderingOptions);
                sw.WriteLine(MAP.Par_headRippling);
                sw.WriteLine(rippleCriteria + " " + windowSize + blank_12 + MAP.Par_rippling);
                sw.WriteLine(MAP.Par_headOutput);
                sw.WriteLine(boolInt(isLODmatrix) + " " + boolInt(isRecombination) + " " + boolInt(isDistancematrix) + " " + boolInt(isInputFiles) + blank_12 + MAP.Par_output);
                sw.Close();
                sw.Dispose();
            }
        }

        public override void GetDefault()
        {
            // With these defaults, grouping uses a LOD threshold of 3 and ordering uses seriation
            // on LOD.
            groupingMethod = 1;
            byThresholdDataType = 1;
            byGroupDataType = 1;
            valueOfThresholdLOD = 3;
            valueOfThresholdREC = 0.3;
            valueOfThresholdDIS = 50;
            groupNumber = 1;
            orderingMethod = 1;
            seriationDataType = 1;
            kOptimalityDataType = 1;
            anchorOrderDataType = 1;
            initialOrder = 1;
            improvementAlgorithm = 1;
            nearestNeighboringNumber = 10;
            rippleCriteria = 1;
            windowSize = 5;
            isLODmatrix = false;
            isRecombination = false;
            isDistancematrix = false;
            isInputFiles = false;
        }

        /// <summary>
        /// Returns -1 for any method; MAPLinkage reads its thresholds from the fields directly, not
        /// through these overrides.
        /// </summary>
        public override double GetStep(string method)
        {
            return -1;
        }

        public override bool IsThreshold(string method)
        {
            return false;
        }

        public override double GetThreshold(string method)
        {
            return -1;
        }
    }
}
