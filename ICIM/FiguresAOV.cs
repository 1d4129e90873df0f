using System.Collections;
using System.Collections.Generic;

namespace ICIM
{
    /// <summary>
    /// Data of the ANOVA charts. Each result file has a heading line, then whitespace separated
    /// fields (trait names without spaces):
    ///   Results/stem.frq  TraitName MidValue Frequency        (groups of a trait by MidValue)
    ///   Results/stem.qqp  TraitName Expected Observed         (one line per error effect)
    ///   Results/stem.pca  TraitName Type Id X Y               (Type GGE or AMMI; Id G1.. for
    ///                     genotypes, E1.. for environments; GGE: X PC1, Y PC2; AMMI: X mean, Y PC1)
    /// A selection names a trait; for the biplot its first token does.
    /// </summary>
    public class FiguresAOV : FiguresBase
    {
        public ICollection frq;
        public ICollection qqp;
        public ICollection pca;

        public FiguresAOV()
        {
            frq = new List<string[]>();
            qqp = new List<string[]>();
            pca = new List<string[]>();
        }

        public override void Read()
        {
            frq = ReadRows(GetResultPath("frq"));
            qqp = ReadRows(GetResultPath("qqp"));
            pca = ReadRows(GetResultPath("pca"));
        }

        /// <summary>
        /// The traits of each chart, the first of each selected, and the GGE biplot.
        /// </summary>
        public AOVSetting GetSetting()
        {
            AOVSetting setting = new AOVSetting();
            setting.isGGE = true;
            setting.namesFRQ = GetNames(frq);
            setting.namesQQP = GetNames(qqp);
            setting.namesPCA = GetNames(pca);
            setting.selectionsFRQ = setting.namesFRQ.GetRange(0, System.Math.Min(1, setting.namesFRQ.Count));
            setting.selectionsQQP = setting.namesQQP.GetRange(0, System.Math.Min(1, setting.namesQQP.Count));
            setting.selectionsPCA = setting.namesPCA.GetRange(0, System.Math.Min(1, setting.namesPCA.Count));
            return setting;
        }

        public List<AOVPoint> GetPointFRQ(string selection)
        {
            return GetPoints(frq, selection, null, 1);
        }

        public List<AOVPoint> GetPointQQP(string selection)
        {
            return GetPoints(qqp, selection, null, 1);
        }

        public List<AOVPoint> GetPointPCA(string selection, AOVSetting setting)
        {
            return GetPoints(pca, selection.Split(' ')[0], setting.isAMMI ? "AMMI" : "GGE", 3);
        }

        /// <summary>
        /// Bounds over every selected trait, so the panes share their scales.
        /// </summary>
        public AOVSize GetSizeFRQ(AOVSetting setting)
        {
            return GetSize(frq, setting.selectionsFRQ);
        }

        public AOVSize GetSizeQQP(AOVSetting setting)
        {
            return GetSize(qqp, setting.selectionsQQP);
        }

        /// <summary>
        /// Bounds over every selected trait, so the panes share their scales.
        /// </summary>
        private AOVSize GetSize(ICollection rows, List<string> selections)
        {
            List<AOVPoint> list = new List<AOVPoint>();
            foreach (string s in selections)
            {
                list.AddRange(GetPoints(rows, s, null, 1));
            }
            return GetSize(list);
        }

        /// <summary>
        /// xMiddle is the mean X of the points, the grand mean on an AMMI biplot.
        /// </summary>
        public AOVSize GetSize(List<AOVPoint> list)
        {
            AOVSize size = new AOVSize();
            for (int i = 0; i < list.Count; i++)
            {
                if (i == 0 || list[i].x < size.xMin) size.xMin = list[i].x;
                if (i == 0 || list[i].x > size.xMax) size.xMax = list[i].x;
                if (i == 0 || list[i].y < size.yMin) size.yMin = list[i].y;
                if (i == 0 || list[i].y > size.yMax) size.yMax = list[i].y;
                size.xMiddle += list[i].x / list.Count;
            }
            return size;
        }

        private List<string> GetNames(ICollection rows)
        {
            List<string> names = new List<string>();
            foreach (string[] r in rows)
            {
                if (!names.Contains(r[0])) names.Add(r[0]);
            }
            return names;
        }

        /// <summary>
        /// Points of one trait (and one biplot type); x and y are the fields at xField and after.
        /// </summary>
        private List<AOVPoint> GetPoints(ICollection rows, string trait, string type, int xField)
        {
            List<AOVPoint> list = new List<AOVPoint>();
            foreach (string[] r in rows)
            {
                if (r[0] == trait && (type == null || r[1] == type))
                {
                    AOVPoint p = new AOVPoint();
                    p.x = ToDouble(r[xField]);
                    p.y = ToDouble(r[xField + 1]);
                    if (type != null)
                    {
                        p.type = r[1];
                        p.id = r[2];
                    }
                    list.Add(p);
                }
            }
            return list;
        }
    }

    /// <summary>
    /// A chart point; id ("G…" genotype, "E…" environment) and type ("GGE", "AMMI") for biplots.
    /// </summary>
    public class AOVPoint
    {
        public double x;
        public double y;
        public string id = string.Empty;
        public string type = string.Empty;
    }

    public class AOVSize
    {
        public double xMin;
        public double xMax;
        public double yMin;
        public double yMax;
        public double xMiddle;
    }

    /// <summary>
    /// What the ANOVA window shows: type 0 none, 1 FRQ, 2 QQP, 3 biplot; the selected traits of
    /// each chart out of its names; GGE or AMMI biplot.
    /// </summary>
    public class AOVSetting
    {
        public int type;
        public bool isGGE;
        public bool isAMMI;
        public List<string> selectionsFRQ = new List<string>();
        public List<string> selectionsQQP = new List<string>();
        public List<string> selectionsPCA = new List<string>();
        public List<string> namesFRQ = new List<string>();
        public List<string> namesQQP = new List<string>();
        public List<string> namesPCA = new List<string>();
    }
}
