/*
 * Holds one marker's name and its list of integer genotype codes, starting empty.
 */
using System.Collections.Generic;

namespace GAQTLPlot.PlotRing
{
    public class Genotype
    {
        public string markerName;
        public List<int> data;
        public Genotype()
        {
            markerName = string.Empty;
            data = new List<int>();
        }
    }
}
