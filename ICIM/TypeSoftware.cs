/*
 * Integer codes that tell kinds of software apart. The values are not contiguous, and related
 * codes sit in the same range, such as 30 to 32 or 101 to 110.
 */
namespace ICIM
{
    public static class TypeSoftware
    {
        /// <summary>
        /// These fields are static but neither const nor readonly, so any code can reassign a code
        /// at run time, and readers always see the current value. They are also unusable in switch
        /// case labels or attribute arguments, which need constants.
        /// </summary>
        public static int SoftwareALL = 0;
        public static int SoftwareSNP = 1;
        public static int SoftwareBIN = 2;
        public static int SoftwareICIM = 10;
        public static int SoftwareGACD = 20;
        public static int SoftwareGAPL = 30;
        public static int SoftwareGA4P= 31;
        public static int SoftwareGA8P = 32;
        public static int SoftwareGSBP = 40;
        public static int SoftwareAOV = 101;
        public static int SoftwareMAP = 104;
        public static int SoftwareCMP =105;
        public static int SoftwareSDL =106;
        public static int SoftwareBIP = 107;
        public static int SoftwareMET = 108;
        public static int SoftwareCSL = 109;
        public static int SoftwareNAM = 110;
        public static int SoftwareCDM = 203;
        public static int SoftwareCDQ=204;
        public static int SoftwarePLM = 303;
        public static int SoftwarePLQ = 304;
        public static int SoftwareGSP = 401;
    }
}
