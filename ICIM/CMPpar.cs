/*
 * Holds the parameters for the grouping, ordering, rippling and output steps, with defaults set on
 * construction. Read loads them from the parameter file by counting non-comment lines. Save writes
 * them back as header lines and value lines in the same order, so the two layouts must stay in
 * step. The threshold queries return fixed answers that ignore their argument.
 */
using System;
using System.Text;
using System.IO;
using ICIM.Src.Module.CMP;

namespace ICIM
{
    /// <summary>
    /// CMP参数类
    /// </summary>
    public class CMPPar : ParBase
    {
        public int groupingMethod;    //分群方法
        public double valueOfThresholdDIS; //DIS值

        public int orderingMethod;    //排序方法      
        public int rippleCriteria;    //加减码判断依据
        public int windowSize;        //滑动窗口
        public bool isDistancematrix; //输出距离矩阵的标准格式
        public bool isInputFiles;     //是否输出qtlxxx输入文件集

        /// <summary>
        /// Fields start from GetDefault, so a missing or short parameter file leaves these values
        /// in place.
        /// </summary>
        public CMPPar()
        {
            GetDefault();
        }
        /// <summary>
        /// 读取
        /// </summary>
        public override void Read()
        {
            // A missing file changes nothing.
            if (File.Exists(inputFilePARPathAbs))
            {
                string[] str = File.ReadAllLines(inputFilePARPathAbs);
                int i = 0;
                char[] sep = new char[] { ' ', '\t', '\r', '\n' };
                for (int j = 0; j < str.Length; j++)
                {
                    string[] temp = str[j].Split(sep, StringSplitOptions.RemoveEmptyEntries);
                    // Blank lines and lines whose first character is '!' are skipped, and i counts
                    // the remaining lines, so the sixth such line sets isInputFiles and any later
                    // lines are ignored. Only the first token is read, plus a second for the
                    // threshold on the first line; a non-numeric token throws a FormatException.
                    if (str[j].IndexOf("!") != 0 && temp.Length != 0)
                    {
                        if (i == 0)
                        {
                            groupingMethod = Convert.ToInt32(temp[0]);
                            valueOfThresholdDIS = Convert.ToDouble(temp[1]);
                        }
                        if (i == 1)
                        {
                            orderingMethod = Convert.ToInt32(temp[0]);
                        }
                        if (i == 2)
                        {
                            rippleCriteria = Convert.ToInt32(temp[0]);

                        }
                        if (i == 3)
                        {
                            windowSize = Convert.ToInt32(temp[0]);

                        }
                        if (i == 4)
                        {
                            isDistancematrix = intBool(Convert.ToInt32(temp[0]));

                        }
                        if (i == 5)
                        {
                            isInputFiles = intBool(Convert.ToInt32(temp[0]));

                        }
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        public override void Save()
        {
            // Writes only when IsExists reports the path, overwriting the whole file in the system
            // default encoding.
            if (IsExists(inputFilePARPathAbs))
            {
                StreamWriter sw = new StreamWriter(inputFilePARPathAbs, false, System.Text.Encoding.Default);
                string blank_12 = "            ";
                // Read counts every non-blank line not starting with '!', so each header constant
                // must be blank or begin with '!' for the file to load back into the same fields.
                sw.WriteLine(CMP.Par_headGrouping);
                // The threshold is left-padded to 12 characters after the method digit, e.g.
                // method 2 and threshold 50 give "2", ten spaces, then "50"; the trailing label is
                // ignored by Read.
                sw.WriteLine(groupingMethod.ToString() + valueOfThresholdDIS.ToString().PadLeft(12, ' ') + blank_12 + CMP.Par_isDistance);
                sw.WriteLine(CMP.Par_headOrdering);
                sw.WriteLine(orderingMethod.ToString() + blank_12 + blank_12 + CMP.Par_sortingAlgorithm);
                sw.WriteLine(CMP.Par_headRippling);
                sw.WriteLine(rippleCriteria.ToString() + blank_12 + blank_12 + CMP.Par_rippleCriteria);
                sw.WriteLine(windowSize.ToString() + blank_12 + blank_12 + CMP.Par_windowSize);
                sw.WriteLine(CMP.Par_headOutput);
                sw.WriteLine(boolInt(isDistancematrix).ToString() + blank_12 + blank_12 + CMP.Par_isDistanceMatrix);
                sw.WriteLine(boolInt(isInputFiles).ToString() + blank_12 + blank_12 + CMP.Par_isLinkageMap);
                sw.Close();
                sw.Dispose();
            }
            return;
        }
        /// <summary>
        /// 默认
        /// </summary>
        public override void GetDefault()
        {
            groupingMethod = 1;
            valueOfThresholdDIS = 50;
            orderingMethod = 1;
            rippleCriteria = 1;
            windowSize = 5;
            isDistancematrix = false;
            isInputFiles = false;
        }
        /// <summary>
        /// 方法是否是阈值
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public override bool IsThreshold(string method)
        {
            // No method counts as a threshold here, and both lookups below return -1 for every
            // method.
            return false;
        }
        /// <summary>
        /// 得到阈值
        /// </summary>
        /// <param name="method"></param>
        /// <returns></returns>
        public override double GetThreshold(string method)
        {
            return -1;
        }
        public override double GetStep(string method)
        {
            return -1;
        }
    }
}
