namespace ICIM
{
    /// <summary>
    /// Docked 3-D chart document of a file; FormMain shows the 3-D figures in their own windows.
    /// </summary>
    public class FormPlot3D : FormBasePlot
    {
        public FormPlot3D(FileBase fileBase)
        {
        }
    }
}
