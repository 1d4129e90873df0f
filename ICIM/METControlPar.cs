namespace ICIM
{
    /// <summary>
    /// Parameter pane of MET: the fields of its parameter class.
    /// </summary>
    public class METControlPar : ControlParGrid
    {
    }
}
