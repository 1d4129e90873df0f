/*
 * Holds the data for one linkage map: marker names and positions, the centromere position, unit
 * flags, and attached LOD, QTL and trait data. Initialize rescales positions stored in hundredths
 * of cM. GetDataLength measures the map span according to dataSpaceType, and IsCentromere tests
 * the centromere position against that span, so positions and flags must be set before either is
 * called. BasePlotData is an empty abstract class; LinkagePlotData does not derive from it.
 */
using System.Collections.Generic;

namespace QTLPlot
{
    /// <summary>
    /// 基础绘图组类
    /// </summary>
    public abstract class BasePlotData
    {
        protected BasePlotData()
        {
        }
    }
    /// <summary>
    /// 连锁图绘图组类
    /// </summary>
    public class LinkagePlotData
    {
        /// <summary>
        /// 连锁图名称
        /// </summary>
        public string dataLinkageName = string.Empty;
        /// <summary>
        /// 连锁图ID
        /// </summary>
        public int dataLinkageID;
        /// <summary>
        /// 着丝粒标记距离起始标记距离
        /// </summary>
        public float dataCentromerePos = -1;
        /// <summary>
        /// 图谱内各个标记位置
        /// 1相对位置//绝对位置
        /// cM
        /// </summary>
        public double[] dataMarkerPosition;
        /// <summary>
        /// 位置信息单位
        /// 1距离
        /// 2标记数
        /// </summary>
        public int dataSpaceType = 2;
        /// <summary>
        /// 位置信息单位类型
        /// 1 cM like 4.62
        /// 2 cM*100 like 446
        /// </summary>
        public int dataSpaceUnit = 1;
        /// <summary>
        /// 标记名称
        /// </summary>
        public string[] dataMarkerName = null;
        /// <summary>
        /// 最大阈值
        /// </summary>
        public float lodMax = 0;
        /// <summary>
        /// LOD
        /// </summary>
        public LinkageLOD dataLOD = null;
        /// <summary>
        /// QTL
        /// </summary>
        public LinkageQTL dataQTL = null;
        /// <summary>
        /// 性状名称
        /// </summary>
        public List<string> dataTraitName = null;
        /// <summary>
        /// Reassigns the same defaults as the field initializers. Because dataMarkerPosition is
        /// still null here, the Initialize call at the end changes nothing.
        /// </summary>
        public LinkagePlotData()
        {
            dataLinkageName = string.Empty;
            dataLinkageID = 0;
            dataCentromerePos = -1;
            dataMarkerPosition = null;
            dataSpaceType = 2;
            dataSpaceUnit = 1;
            dataMarkerName = null;
            lodMax = 0;
            dataLOD = null;
            dataQTL = null;
            dataTraitName = null;
            Initialize();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Divides in place, so each further call divides again: with dataSpaceUnit 2, a
            // position of 446 becomes 4.46 after one call and 0.0446 after two. It takes effect
            // only when called once, after the positions and unit have been set.
            if (dataSpaceUnit == 2 && dataMarkerPosition != null)
            {
                for (int i = 0; i < dataMarkerPosition.Length; i++)
                {
                    dataMarkerPosition[i] = dataMarkerPosition[i] / 100;
                }
            }
        }
        /// <summary>
        /// 是否为着丝粒
        /// </summary>
        /// <returns></returns>
        public bool IsCentromere()
        {
            // Throws when dataMarkerPosition is null or empty. Both ends of the range are
            // inclusive, and the default centromere position of -1 lies outside any span that
            // starts at 0 or above.
            float dStart = (float)dataMarkerPosition[0];
            float dEnd = dStart + GetDataLength();
            if (dataCentromerePos >= dStart && dataCentromerePos <= dEnd)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取长度
        /// </summary>
        /// <returns></returns>
        public float GetDataLength()
        {
            double dLength = 0;
            if (dataMarkerPosition.Length != 0)
            {
                // With type 1, each entry after the first is summed as a step from the previous
                // marker, so {0, 5, 3.5} gives 8.5. Otherwise the entries are absolute and the
                // length is last minus first, so {2, 7, 10.5} gives 8.5. An empty array gives 0.
                if (dataSpaceType == 1)
                {
                    for (int i = 1; i < dataMarkerPosition.Length; i++)
                    {
                        dLength = dLength + dataMarkerPosition[i];
                    }
                }
                else
                {
                    dLength = dataMarkerPosition[dataMarkerPosition.Length - 1] - dataMarkerPosition[0];
                }
            }
            return (float)dLength;
        }
    }
}
