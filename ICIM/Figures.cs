namespace ICIM
{
    /// <summary>
    /// Which figures of an input can be shown; GetFiguresClass of each file sets the flags and
    /// the main window enables its Figures menu from them.
    /// </summary>
    public class Figures
    {
        public bool figuresAOV;
        public bool figuresAOVFRQ;
        public bool figuresAOVQQP;
        public bool figuresAOVPCA;
        public bool figuresLinkageMap;
        public bool figuresSMA;
        public bool figuresIMADD;
        public bool figuresICIMADD;
        public bool figuresSGM;
        public bool figuresIMEPI;
        public bool figuresICIMEPI;
        public bool figuresRSTEPLRTADD;
    }
}
