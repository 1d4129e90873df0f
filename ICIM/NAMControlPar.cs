namespace ICIM
{
    /// <summary>
    /// Parameter pane of NAM: the fields of its parameter class.
    /// </summary>
    public class NAMControlPar : ControlParGrid
    {
    }
}
