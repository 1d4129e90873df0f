/*
 * Holds settings for a QTL simulation: counts, heritability, and marker and effect lists;
 * NumSimulations starts at 1, everything else at zero or empty.
 */
using System.Collections.Generic;

namespace GAQTLPlot.PlotRing
{
    public class CSLQTLInfo
    {
        public int NumQTL;
        public int NumSimulations;
        public double Heritability;
        public List<int> markers;
        public List<double> QTLeffect;
        public CSLQTLInfo()
        {
            NumQTL = 0;
            NumSimulations = 1;
            Heritability = 0;
            markers = new List<int>();
            QTLeffect = new List<double>();
        }
    }
}
