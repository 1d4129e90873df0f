/*
 * Pairs a chromosome name with its marker count, starting empty and zero.
 */
namespace GAQTLPlot.PlotRing
{
    public class Chr
    {
        public string chrName;
        public int markerNum;
        public Chr()
        {
            chrName = string.Empty;
            markerNum = 0;
        }
    }
}
