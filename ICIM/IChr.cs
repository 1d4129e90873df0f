namespace ICIM
{
    /// <summary>
    /// One input map of a CMP file: its name and how many markers it lists.
    /// </summary>
    public class IChr
    {
        public string chrName;
        public int markerNums;

        public IChr()
        {
            chrName = string.Empty;
            markerNums = 0;
        }
    }

    /// <summary>
    /// One marker line of a CMP file. linkageID is the 1-based number of its input map.
    /// </summary>
    public class IMarker
    {
        public string markerName;
        public int linkageID;
        public double positionOrInterval;

        public IMarker()
        {
            markerName = string.Empty;
            linkageID = 0;
            positionOrInterval = 0;
        }
    }
}
