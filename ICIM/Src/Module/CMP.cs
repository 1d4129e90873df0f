namespace ICIM.Src.Module.CMP
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class CMP
    {
        public const string Input_head = "! Map integration: general information";
        public const string Input_markerSpaceType = "Marker space type: 1 intervals, 2 positions";
        public const string Input_markerSpaceUnit = "Marker space unit: 1 cM, 2 M";
        public const string Input_numberofLinkage = "Number of maps";
        public const string Input_headChromosome = "! Map name and number of markers";
        public const string Input_headMap = "! Marker name, map and position or interval";
        public const string Par_headGrouping = "! Grouping";
        public const string Par_isDistance = "Method: 1 in one group, 2 by distance; distance threshold";
        public const string Par_headOrdering = "! Ordering";
        public const string Par_sortingAlgorithm = "Method: 1 nnTwoOpt, 2 by anchor order";
        public const string Par_headRippling = "! Rippling";
        public const string Par_rippleCriteria = "Ripple criterion: 1 DIS";
        public const string Par_windowSize = "Window size";
        public const string Par_headOutput = "! Output";
        public const string Par_isDistanceMatrix = "Distance matrix: 0 no, 1 yes";
        public const string Par_isLinkageMap = "Input files of the integrated map: 0 no, 1 yes";
    }
}
