namespace ICIM
{
    /// <summary>
    /// Parameter pane of SDL: the fields of its parameter class.
    /// </summary>
    public class SDLControlPar : ControlParGrid
    {
    }
}
