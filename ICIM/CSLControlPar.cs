namespace ICIM
{
    /// <summary>
    /// Parameter pane of CSL: the fields of its parameter class.
    /// </summary>
    public class CSLControlPar : ControlParGrid
    {
    }
}
