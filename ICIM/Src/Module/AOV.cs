namespace ICIM.Src.Module.AOV
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class AOV
    {
        public const string Input_head = "! Analysis of variance: number of observations and number of columns";
        public const string Input_rows = "Number of observations";
        public const string Input_columns = "Number of columns";
        public const string Input_headObservations = "! Observations";
        public const string Par_MCT = "Multiple comparison: 0 none, 1 ascending, 2 descending";
        public const string Par_EGV = "BLUP of genotypic effects: 0 no, 1 yes";
        public const string Par_FRQ = "Frequency distribution: 0 no, 1 yes; number of groups";
        public const string Par_QQP = "Q-Q plot of error effects: 0 no, 1 yes";
        public const string Par_COE = "Phenotypic correlation: 0 no, 1 yes";
        public const string Par_PCA_PCP = "Principal components (biplot): 0 no, 1 yes";
        public const string Par_GSA = "Stability analysis of genotypes: 0 no, 1 yes";
    }
}
