/*
 * Holds one chromosome's name and its markers in list order, and works out the chromosome length
 * from the markers' positionOrInterval values.
 */
using System.Collections.Generic;

namespace GAQTLPlot.PlotRing
{
    public class Linkage
    {
        public string chrName;
        public List<Marker> linkage;

        public Linkage()
        {
            chrName = string.Empty;
            linkage = new List<Marker>();
        }

        /// <summary>
        /// Get Chromosome Length
        /// </summary>
        /// <param name="spaceType">1:interval space type</param>
        /// <returns></returns>
        public double GetLength(int spaceType)
        {
            // An empty marker list returns 0 in either mode.
            double d = 0;
            if (linkage.Count > 0)
            {
                if (spaceType == 1)
                {
                    // Interval mode adds every value except the last marker's, so values 10, 20, 5
                    // give 30.
                    for (int i = 0; i < linkage.Count - 1; i++)
                        d += linkage[i].positionOrInterval;
                }
                else
                {
                    // Any other mode takes the spread of positions regardless of list order.
                    // Against their names, maxValue ends holding the smallest value and minValue
                    // the largest: positions 5, 0, 30 leave maxValue 0 and minValue 30, so d is
                    // 30.
                    double maxValue = linkage[0].positionOrInterval;
                    double minValue = linkage[0].positionOrInterval;
                    for (int i = 1; i < linkage.Count; i++)
                    {
                        if (maxValue > linkage[i].positionOrInterval)
                            maxValue = linkage[i].positionOrInterval;
                        if (minValue < linkage[i].positionOrInterval)
                            minValue = linkage[i].positionOrInterval;
                    }
                    d = minValue - maxValue;
                }
            }
            return d;
        }
    }
}
