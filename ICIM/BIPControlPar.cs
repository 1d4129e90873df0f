namespace ICIM
{
    /// <summary>
    /// Parameter pane of BIP: the fields of its parameter class.
    /// </summary>
    public class BIPControlPar : ControlParGrid
    {
    }
}
