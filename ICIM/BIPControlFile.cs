namespace ICIM
{
    /// <summary>
    /// View of a BIP input file: its text, as the engine reads it.
    /// </summary>
    public class BIPControlFile : ControlFileText
    {
    }
}
