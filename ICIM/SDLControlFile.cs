namespace ICIM
{
    /// <summary>
    /// View of a SDL input file: its text, as the engine reads it.
    /// </summary>
    public class SDLControlFile : ControlFileText
    {
    }
}
