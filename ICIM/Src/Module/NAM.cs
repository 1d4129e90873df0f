/*
 * Holds the fixed text used to write the input and parameter files of nested association mapping:
 * head lines that open each block of the input file, labels for its general information values,
 * and labels for the mapping and permutation lines of the parameter file.
 */
namespace ICIM.Src.Module.NAM
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class NAM
    {
        /// <summary>
        /// Each label after this head names one general-information value; the numbered choices
        /// inside a label list the codes that value may take.
        /// </summary>
        public const string Input_head = "! Nested association mapping: general information";
        public const string Input_mappingPopulationType = "Population type";
        public const string Input_mappingFunction = "Mapping function: 1 Kosambi, 2 Haldane, 3 Morgan";
        public const string Input_markerSpaceType = "Marker space type: 1 intervals, 2 positions";
        public const string Input_markerSpaceUnit = "Marker space unit: 1 cM, 2 M";
        public const string Input_numOfChromsomes = "Number of chromosomes";
        public const string Input_numOffamilies = "Number of families";
        public const string Input_numOftraits = "Number of traits";
        public const string Input_headFamily = "! Family name and family size";
        public const string Input_headLinkageMap = "! Linkage map";
        public const string Input_headNumMarker = "! Chromosome name and number of markers";
        public const string Input_headMarkerName = "! Marker name, chromosome and position or interval";
        public const string Input_headMarkerType = "! Marker types of the individuals";
        public const string Input_headPhenotypic = "! Phenotypic values of the individuals";
        /// <summary>
        /// Parameter labels form two blocks, mapping methods and permutation tests, each opened by
        /// its own head line.
        /// </summary>
        public const string Par_mapping_headMapping = "! Mapping methods";
        public const string Par_mapping_data1_1 = "Missing phenotype";
        public const string Par_mapping_data1_2 = "ICIM-ADD: indicator, LOD, step, PIN";
        public const string Par_mapping_data1_3 = "IM-ADD: indicator, LOD, step";
        /// <summary>
        /// This head names the fields shared by both permutation lines below it, so their own
        /// labels give only the method.
        /// </summary>
        public const string Par_mapping_headPermutation = "! Permutation tests: indicator, number of permutations, type I error";
        public const string Par_mapping_data2_1 = "ICIM-ADD permutation";
        public const string Par_mapping_data2_2 = "IM-ADD permutation";
    }
}
