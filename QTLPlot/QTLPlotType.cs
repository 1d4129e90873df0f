/*
 * Enumerates six plot kinds, with NONE first.
 */
namespace QTLPlot
{
    public enum QTLPlotType
    {
        /// <summary>
        /// Has value zero, the default for an unset field.
        /// </summary>
        NONE,
        LinkageMap,
        Map2D,
        EPIMapRing,
        EPIMap2D,
        EPIMap3D
    }
}
