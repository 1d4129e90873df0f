/*
 * Holds one trait's name and its list of numeric values, starting empty.
 */
using System.Collections.Generic;

namespace GAQTLPlot.PlotRing
{
    public class Phenotype
    {
        public string TName;
        public List<double> data;
        public Phenotype()
        {
            TName = string.Empty;
            data = new List<double>();
        }
    }
}
