/*
 * Plain data holders for one QTL result set: BIPQTLInfo owns a list of BIPQTL1, a list of BIPQTL2
 * and one BIPQTL3, all created in its constructor so callers can add to them at once.
 */
using System.Collections.Generic;

namespace GAQTLPlot.PlotRing
{
    public class BIPQTLInfo
    {
        public List<BIPQTL1> qtlData;
        public List<BIPQTL2> qtlArray;
        public BIPQTL3 qtlInfo;
        public BIPQTLInfo()
        {
            qtlData = new List<BIPQTL1>();
            qtlArray = new List<BIPQTL2>();
            qtlInfo = new BIPQTL3();
        }
    }

    /// <summary>
    /// QTL in Every Chromosome
    /// </summary>
    public class BIPQTL1
    {
        /// <summary>
        /// QTLNum is set apart from the QTL list; nothing here keeps it equal to QTL.Count.
        /// </summary>
        public int QTLNum;
        public List<double> QTL;
        public BIPQTL1()
        {
            QTLNum = 0;
            QTL = new List<double>();
        }
    }

    public class BIPQTL2
    {
        public int allQTL;
        public int arrayID;
        public List<double> data;
        public BIPQTL2()
        {
            allQTL = 0;
            arrayID = 0;
            data = new List<double>();
        }
    }

    public class BIPQTL3
    {
        public int indicator;
        public double heritabilty;
        public double phenotypicValue;
        public BIPQTL3()
        {
            // indicator starts at 1 while the other values start at 0.
            indicator = 1;
            heritabilty = 0;
            phenotypicValue = 0;
        }
    }
}
