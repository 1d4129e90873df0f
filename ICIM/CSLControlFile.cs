namespace ICIM
{
    /// <summary>
    /// View of a CSL input file: its text, as the engine reads it.
    /// </summary>
    public class CSLControlFile : ControlFileText
    {
    }
}
