/*
 * Describes one marker by name and chromosome, with one value that Linkage.GetLength reads as a
 * position or an interval.
 */
using System.Web;

namespace GAQTLPlot.PlotRing
{
    public class Marker
    {
        public string markerName;
        public int chrID;
        public double positionOrInterval;
        public Marker()
        {
            markerName = string.Empty;
            chrID = 0;
            positionOrInterval = 0;
        }
    }
}
