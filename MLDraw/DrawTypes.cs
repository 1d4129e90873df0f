namespace MLDraw
{
    public enum MarkPointType { ellipse, rectangle }

    public enum LegendLocationType { Right }

    public enum LegendGraphType { Rectangle }

    /// <summary>
    /// Each name is part of the class name of its shape (DrawList.GetObjs matches on it).
    /// </summary>
    public enum DrawObjType { ArcObj, LineObj, MarkPointObj, LegendObj, TitleObj, BackgroundObj }

    /// <summary>
    /// HSL: ring colours spaced evenly on the hue wheel; Custom: the control's Colors list.
    /// </summary>
    public enum ColorRingType { HSL, Custom }
}

namespace CSMath
{
}
