namespace ICIM
{
    /// <summary>
    /// View of a NAM input file: its text, as the engine reads it.
    /// </summary>
    public class NAMControlFile : ControlFileText
    {
    }
}
