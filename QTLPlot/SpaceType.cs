/*
 * Enumerates two spacing modes, Intervals or Positions.
 */
namespace QTLPlot
{
    public enum SpaceType

    {
        Intervals, Positions
    }
}
