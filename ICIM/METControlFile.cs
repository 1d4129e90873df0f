namespace ICIM
{
    /// <summary>
    /// View of a MET input file: its text, as the engine reads it.
    /// </summary>
    public class METControlFile : ControlFileText
    {
    }
}
