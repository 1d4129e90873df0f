/*
 * Enumerates seventeen kinds of plot element, from chromosome parts through marker, LOD and QTL
 * pieces to the background.
 */
namespace QTLPlot
{
    public enum PlotFormType
    {
        /// <summary>
        /// Declared first, so its underlying value is zero.
        /// </summary>
        ChromosomeName,
        Chromosome,
        ShortArm,
        Centromere,
        LongArm,
        MarkerCalibrator,
        MarkerNameLine,
        MarkerName,
        MarkerPositionLine,
        MarkerPositionText,
        LODProfile,
        LODAxis,
        LODAxisTitle,
        QTLCalibrator,
        QTLNameLine,
        QTLName,
        Background
    }
}
