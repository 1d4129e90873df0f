namespace ICIM
{
    /// <summary>
    /// Docked ring chart document of a file; FormMain shows the ring figures in their own windows.
    /// </summary>
    public class FormPlotRing : FormBasePlot
    {
        public FormPlotRing(FileBase fileBase)
        {
        }
    }
}
