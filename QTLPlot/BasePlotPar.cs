/*
 * Keeps the display options for a linkage plot together with a list of FormPlot styles, one per
 * drawn element, each found by the string name of a PlotFormType. Constructing a LinkagePlotPar
 * runs SetDefaultData. That method derives a per-type config path, resets the flags and sizes,
 * rebuilds the seventeen styles and then calls WriteData, which hands the path to each style in
 * list order. GetFormPlot is the lookup used for drawing, and it copies the gray settings onto the
 * style it returns. SetColorChromosome uses GetFormPlot to apply one color preset to every style
 * except Background.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace QTLPlot
{
    /// <summary>
    /// 绘图参数基类
    /// </summary>
    public abstract class BasePlotPar
    {
        /// <summary>
        /// Config file path shared by ReadData and WriteData; it is set from GetParPath in
        /// LinkagePlotPar.SetDefaultData.
        /// </summary>
        public string plotParPath;
        /// <summary>
        /// Style list searched by name in GetFormPlot; SetColorChromosome expects every
        /// PlotFormType it touches to be present here.
        /// </summary>
        public List<FormPlot> formPlots;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool isSelected;
        public bool isAlignByCen;
        public float posCen;
        /// <summary>
        /// 灰度
        /// </summary>
        public bool isGray;
        /// <summary>
        /// Copied into each non-background style by GetFormPlot together with isGray. FormPlot then
        /// draws with this color in place of its own, while keeping its own alpha.
        /// </summary>
        public Color colorGray;
        /// <summary>
        /// 是否显示点值
        /// </summary>
        public bool isShowPointValues;
        public ICIMMethod mapMethod;//分析方法
        public List<bool> isTrait;//是否显示性状
        public List<bool> isShowEnvironment;//是否显示环境
        public abstract void SetDefaultData();
        public abstract void ReadData();
        public abstract void WriteData();
        public abstract FormPlot GetFormPlot(PlotFormType type);
        /// <summary>
        /// Joins the folder that holds the executable with "//QTLPlot//", the name and
        /// ".config". Unless overridden, ToString gives the full type name, such as
        /// QTLPlot.LinkagePlotPar.
        /// </summary>
        public string GetParPath(string name)
        {
            return Application.StartupPath + "//QTLPlot//" + name + ".config";
        }
        /// <summary>
        /// Runs before the derived constructor, so LinkagePlotPar.SetDefaultData then replaces
        /// formPlots and isTrait with new lists. isAlignByCen, posCen and isShowEnvironment are not
        /// touched there, so they keep the values set here.
        /// </summary>
        public BasePlotPar()
        {
            formPlots = new List<FormPlot>();
            isSelected = false;
            isAlignByCen = false;
            posCen = 0;
            isGray = false;
            colorGray = Color.Black;
            isShowPointValues = false;
            mapMethod = ICIMMethod.NONE;
            isTrait = new List<bool>();
            isShowEnvironment = new List<bool>();
        }
    }
    /// <summary>
    /// 连锁图绘图参数
    /// </summary>
    public class LinkagePlotPar : BasePlotPar
    {
        /// <summary>
        /// 显示染色体名称
        /// </summary>
        public bool isChromosomeName;
        /// <summary>
        /// 填充长臂短臂
        /// </summary>
        public bool isFillChromosome;
        /// <summary>
        /// 显示LOD图
        /// </summary>
        public bool isLOD;
        /// <summary>
        /// 显示QTL区域
        /// </summary>
        public bool isQTL;
        /// <summary>
        /// 标记位置名称
        /// </summary>
        public bool isMarkerPositionName;
        public NameDirection dirMarkerPositionName;
        /// <summary>
        /// 标记名称
        /// </summary>
        public bool isMarkerName;
        /// <summary>
        /// SetDefaultData assigns the same value again, so this initializer only matters until the
        /// constructor body runs.
        /// </summary>
        public NameDirection dirMarkerName = NameDirection.Right;
        /// <summary>
        /// QTL名称
        /// </summary>
        public bool isQTLName;
        /// <summary>
        /// 连锁图位置单位
        /// </summary>
        public SpaceType spaceType;
        /// <summary>
        /// 染色体宽度
        /// </summary>
        public float barWidth;
        /// <summary>
        /// 标记线宽
        /// </summary>
        public float sizeWidth;
        /// <summary>
        /// 标记线长
        /// </summary>
        public float sizeLength;
        /// <summary>
        /// LOD高度线宽
        /// </summary>
        public float sizeLOD;
        /// <summary>
        /// 性状间距
        /// </summary>
        public int space;
        /// <summary>
        /// 获取默认参数
        /// </summary>
        public LinkagePlotPar()
        {
            // Applying the defaults on construction also calls WriteData with the newly derived
            // path.
            SetDefaultData();
        }
        /// <summary>
        /// 获取默认参数
        /// </summary>
        public override void SetDefaultData()
        {
            // The path is built from the type name, so every LinkagePlotPar instance shares one
            // config path.
            plotParPath = GetParPath(ToString());
            formPlots = new List<FormPlot>();
            isSelected = false;
            isGray = false;
            colorGray = Color.Black;
            isShowPointValues = false;
            mapMethod = ICIMMethod.NONE;
            isChromosomeName = true;
            isFillChromosome = true;
            isLOD = false;
            isQTL = false;
            isQTLName = false;
            isMarkerPositionName = false;
            dirMarkerPositionName = NameDirection.Left;
            isMarkerName = false;
            dirMarkerName = NameDirection.Right;
            isTrait = new List<bool>();
            spaceType = SpaceType.Positions;

            barWidth = 20;
            sizeWidth = 2;
            sizeLength = 2;
            sizeLOD = 5;
            space = 10;

            formPlots.Clear();
            // Seventeen styles are added, one per element. Background is last and is the only one
            // that SetColorChromosome leaves unchanged.
            formPlots.Add(new FormPlot(PlotFormType.ChromosomeName.ToString(), FormType.String));
            formPlots.Add(new FormPlot(PlotFormType.Chromosome.ToString(), FormType.Fill));
            formPlots.Add(new FormPlot(PlotFormType.ShortArm.ToString(), FormType.Fill));
            formPlots.Add(new FormPlot(PlotFormType.Centromere.ToString(), FormType.Fill));
            formPlots.Add(new FormPlot(PlotFormType.LongArm.ToString(), FormType.Fill));
            formPlots.Add(new FormPlot(PlotFormType.MarkerCalibrator.ToString(), FormType.Line));
            formPlots.Add(new FormPlot(PlotFormType.MarkerNameLine.ToString(), FormType.Line));
            formPlots.Add(new FormPlot(PlotFormType.MarkerName.ToString(), FormType.String));
            formPlots.Add(new FormPlot(PlotFormType.MarkerPositionLine.ToString(), FormType.Line));
            formPlots.Add(new FormPlot(PlotFormType.MarkerPositionText.ToString(), FormType.String));
            formPlots.Add(new FormPlot(PlotFormType.LODProfile.ToString(), FormType.Line));
            formPlots.Add(new FormPlot(PlotFormType.LODAxis.ToString(), FormType.Line));
            formPlots.Add(new FormPlot(PlotFormType.LODAxisTitle.ToString(), FormType.String));
            formPlots.Add(new FormPlot(PlotFormType.QTLCalibrator.ToString(), FormType.Fill));
            formPlots.Add(new FormPlot(PlotFormType.QTLNameLine.ToString(), FormType.Line));
            formPlots.Add(new FormPlot(PlotFormType.QTLName.ToString(), FormType.String));
            formPlots.Add(new FormPlot(PlotFormType.Background.ToString(), FormType.Fill));
            WriteData();
        }
        /// <summary>
        /// 读取数据
        /// </summary>
        public override void ReadData()
        {
            // Each style reads from the same file, in list order.
            for (int i = 0; i < formPlots.Count; i++)
            {
                formPlots[i].ReadData(plotParPath);
            }
        }
        /// <summary>
        /// 写入数据
        /// </summary>
        public override void WriteData()
        {
            for (int i = 0; i < formPlots.Count; i++)
            {
                formPlots[i].WriteData(plotParPath);
            }
        }
        /// <summary>
        /// 获取绘图样式
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override FormPlot GetFormPlot(PlotFormType type)
        {
            FormPlot formPlot = null;
            for (int i = 0; i < formPlots.Count; i++)
            {
                // Matches on the enum's name string. With no break, the last match wins if a name
                // appears twice; null is returned when nothing matches.
                if (formPlots[i].formName == type.ToString())
                {
                    formPlot = formPlots[i];
                    // Background is excluded so it keeps its own fill and line colors when the
                    // plot is drawn in gray. The gray settings are written into the shared
                    // FormPlot object, so they stay on it until that type is looked up again.
                    if (formPlots[i].formName != PlotFormType.Background.ToString())
                    {
                        formPlot.IsGray = isGray;
                        formPlot.CGray = colorGray;
                    }
                }
            }
            return formPlot;
        }
        /// <summary>
        /// 设置染色体颜色
        /// </summary>
        /// <param name="colorID"></param>
        public void SetColorChromosome(int colorID)
        {
            // Each lookup also refreshes that style's gray settings. If a type were missing from
            // formPlots, GetFormPlot would return null and this call would throw, so it relies on
            // SetDefaultData having added all sixteen types used here.
            GetFormPlot(PlotFormType.Centromere).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.Chromosome).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.LongArm).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.ShortArm).SetColorChromosome(colorID);

            GetFormPlot(PlotFormType.QTLCalibrator).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.MarkerCalibrator).SetColorChromosome(colorID);

            GetFormPlot(PlotFormType.LODProfile).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.LODAxis).SetColorChromosome(colorID);

            GetFormPlot(PlotFormType.MarkerNameLine).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.MarkerPositionLine).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.QTLNameLine).SetColorChromosome(colorID);

            GetFormPlot(PlotFormType.ChromosomeName).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.LODAxisTitle).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.MarkerName).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.MarkerPositionText).SetColorChromosome(colorID);
            GetFormPlot(PlotFormType.QTLName).SetColorChromosome(colorID);
        }
    }
}
