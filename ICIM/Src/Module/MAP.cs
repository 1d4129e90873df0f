namespace ICIM.Src.Module.MAP
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class MAP
    {
        public const string Input_head = "! Linkage map construction: general information";
        public const string Input_mappingPopulationType = "Population type";
        public const string Input_mappingFunction = "Mapping function: 1 Kosambi, 2 Haldane, 3 Morgan";
        public const string Input_markerSpaceType = "Marker space type: 1 intervals, 2 positions";
        public const string Input_markersNumbers = "Number of markers";
        public const string Input_populationSize = "Population size";
        public const string Input_headMarkerType = "! Marker types of the individuals";
        public const string Input_headAnchor = "! Marker name and anchor group (0 not anchored)";
        public const string Par_headGrouping = "! Grouping";
        public const string Par_grouping = "Method: 1 threshold, 2 group number, 3 anchor only; data type of each";
        public const string Par_thresholds = "Thresholds: LOD, REC, DIS; group number";
        public const string Par_headOrdering = "! Ordering";
        public const string Par_ordering = "Method: 1 seriation, 2 k-optimality, 3 anchor order, 4 input order";
        public const string Par_orderingData = "Data types: seriation, k-optimality, anchor order";
        public const string Par_orderingOptions = "Initial order, improvement algorithm, nearest neighbours";
        public const string Par_headRippling = "! Rippling";
        public const string Par_rippling = "Ripple criterion: 1 LOD, 2 REC, 3 DIS; window size";
        public const string Par_headOutput = "! Output";
        public const string Par_output = "LOD matrix, recombination matrix, distance matrix, input files";
    }
}
