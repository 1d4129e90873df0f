using System.Collections.Generic;
using GAQTLPlot.PlotRing;

namespace ICIM
{
    /// <summary>
    /// Data of the digenic epistasis ring chart (IMEPIQ, ICIMEPIQ): the significant pairs of
    /// Results/stem.qime or stem.qice, read by ResultEPIQEP. Layout: a heading line, then per pair
    ///   mapping:    TraitID TraitName Chr1 Pos1 LeftMarker1 RightMarker1 Chr2 Pos2 LeftMarker2
    ///               RightMarker2 LOD PVE [further fields ignored]
    ///   simulation: Simulation, then the same fields.
    /// </summary>
    public class FiguresRing : FiguresBase
    {
        public List<ResultEPI_QTL> pairs;

        public FiguresRing()
        {
            pairs = new List<ResultEPI_QTL>();
        }

        public override void Read()
        {
            string ext = methodName == "ICIMEPIQ" ? "qice" : "qime";
            pairs = new ResultEPIQEP(inputFileType, GetResultPath(ext), mappingOrSimulation).m_ResultEPI_QTL;
            for (int t = 1; t <= traitNum; t++)
            {
                ResultEPI_QTL pair = pairs.Find(p => p.m_TraitID == t);
                traitName.Add(pair != null ? pair.m_TraitName : "trait" + t);
            }
        }
    }
}
