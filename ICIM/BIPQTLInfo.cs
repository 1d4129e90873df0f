using System.Collections.Generic;

namespace ICIM
{
    /// <summary>
    /// One trait block of a BIP simulation file, kept as its text lines: qtlData holds one
    /// "QTL per chromosome" line for each chromosome, qtlArray one effect line for each of the
    /// numQTL QTL, then the indicator, heritability and phenotypic value lines.
    /// </summary>
    public class BIPQTLInfo
    {
        public int ID;
        public int numQTL;
        public List<string> qtlData;
        public List<string> qtlArray;
        public int indicator;
        public double heritabilty;
        public double phenotypicValue;

        public BIPQTLInfo()
        {
            ID = 0;
            numQTL = 0;
            qtlData = new List<string>();
            qtlArray = new List<string>();
            indicator = 0;
            heritabilty = 0;
            phenotypicValue = 0;
        }
    }
}
