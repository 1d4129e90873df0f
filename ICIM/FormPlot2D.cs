namespace ICIM
{
    /// <summary>
    /// Docked 2-D chart document of a file; FormMain shows the 2-D figures in their own windows.
    /// </summary>
    public class FormPlot2D : FormBasePlot
    {
        public FormPlot2D(FileBase fileBase)
        {
        }
    }
}
