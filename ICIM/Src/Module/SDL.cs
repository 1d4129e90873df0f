namespace ICIM.Src.Module.SDL
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class SDL
    {
        public const string Input_head = "! Segregation distortion loci: general information";
        public const string Input_mappingPopulationType = "Population type";
        public const string Input_mappingFunction = "Mapping function: 1 Kosambi, 2 Haldane, 3 Morgan";
        public const string Input_markerSpaceType = "Marker space type: 1 intervals, 2 positions";
        public const string Input_markerSpaceUnit = "Marker space unit: 1 cM, 2 M";
        public const string Input_numOfChromsomes = "Number of chromosomes";
        public const string Input_population_size = "Population size";
        public const string Input_headLinkageMap = "! Linkage map";
        public const string Input_headNumMarkers = "! Chromosome name and number of markers";
        public const string Input_headChromosome = "! Marker name, chromosome and position or interval";
        public const string Input_headMarkerType = "! Marker types of the individuals";
        public const string Par_mapping_headMapping = "! Mapping methods";
        public const string Par_mapping_data_1 = "SMA: indicator, LOD";
        public const string Par_mapping_data_2 = "IM-ADD: indicator, LOD, step";
    }
}
