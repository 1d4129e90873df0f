using System;
using System.Collections.Generic;

namespace QTLPlot
{
    /// <summary>
    /// Mapping method of the data drawn: CIM and SGM snap QTL bands to markers, IMADD and ICIMADD
    /// draw LOD profiles and take bands from the scan.
    /// </summary>
    public enum ICIMMethod { NONE, CIM, SGM, IMADD, ICIMADD }

    public enum FormType { String, Fill, Line }

    public enum LineType { Solid, Horizontal, Vertical }

    public enum FillType { Solid, Horizontal, Vertical, HorizontalCenterFade, VerticalCenterFade }

    public enum FontsType { Solid }

    /// <summary>
    /// The side names are drawn on, under the name the layout code uses.
    /// </summary>
    public static class DirectionType
    {
        public const NameDirection Left = NameDirection.Left;
        public const NameDirection Right = NameDirection.Right;
    }

    /// <summary>
    /// LOD profiles of one linkage group: scan positions and, for each trait, one LOD per position.
    /// </summary>
    public class LinkageLOD
    {
        public double[] dataLOD_Pos;
        public List<double[]> dataLOD_LOD = new List<double[]>();

        /// <summary>
        /// The LOD of each trait at pos, interpolated between the two scan positions around it.
        /// </summary>
        public List<float> GetLODValue(float pos)
        {
            List<float> values = new List<float>();
            int k = 1;
            while (k < dataLOD_Pos.Length - 1 && dataLOD_Pos[k] < pos)
            {
                k++;
            }
            double span = dataLOD_Pos[k] - dataLOD_Pos[k - 1];
            double t = span > 0 ? Math.Max(0, Math.Min(1, (pos - dataLOD_Pos[k - 1]) / span)) : 0;
            foreach (double[] lod in dataLOD_LOD)
            {
                values.Add((float)(lod[k - 1] + t * (lod[k] - lod[k - 1])));
            }
            return values;
        }
    }

    /// <summary>
    /// QTL of one linkage group: for each trait, their positions and LODs (a QTL shows when its LOD
    /// is above 0).
    /// </summary>
    public class LinkageQTL
    {
        public List<double[]> dataQTL_Pos = new List<double[]>();
        public List<double[]> dataQTL_lod = new List<double[]>();
    }
}
