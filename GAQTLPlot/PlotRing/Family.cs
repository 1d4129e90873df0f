/*
 * Describes a family by name, size and type; type starts at -1, size at 0.
 */
namespace GAQTLPlot.PlotRing
{
    public class Family
    {
        public string familyName;
        public int familySize;
        public int familyType;
        public Family()
        {
            familyName = string.Empty;
            familySize = 0;
            familyType = -1;
        }
    }
}
