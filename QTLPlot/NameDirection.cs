/*
 * Two-valued enum naming a direction, Left or Right.
 */
namespace QTLPlot
{
    public enum NameDirection
    {
        Left,
        Right
    }

}
