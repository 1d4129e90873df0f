/*
 * Holds the constant labels and head lines of the multi-environment trials module. These cover the
 * general-information labels, the linkage map, marker and phenotype head lines of the input file,
 * and the mapping-method and permutation labels of the parameter file.
 */
namespace ICIM.Src.Module.MET
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class MET
    {
        /// <summary>
        /// Being const, each string is copied into every assembly that reads it, so an edited value
        /// reaches another assembly only after that assembly is rebuilt.
        /// </summary>
        public const string Input_head = "! Multi-environment trials: general information";
        public const string Input_mappingPopulationType = "Population type";
        public const string Input_mappingFunction = "Mapping function: 1 Kosambi, 2 Haldane, 3 Morgan";
        public const string Input_markerSpaceType = "Marker space type: 1 intervals, 2 positions";
        public const string Input_markerSpaceUnit = "Marker space unit: 1 cM, 2 M";
        public const string Input_numOfChromsomes = "Number of chromosomes";
        public const string Input_populationSize = "Population size";
        /// <summary>
        /// The environment count and the phenotype head are the two entries this set has beyond the
        /// segregation distortion set.
        /// </summary>
        public const string Input_numOfenvironments = "Number of environments";
        public const string Input_headLinkageMap = "! Linkage map";
        public const string Input_headNumMarker = "! Chromosome name and number of markers";
        public const string Input_headMarkerName = "! Marker name, chromosome and position or interval";
        public const string Input_headMarkerType = "! Marker types of the individuals";
        public const string Input_headPhenotypic = "! Phenotypic values in each environment";
        public const string Par_mapping_headMapping = "! Mapping methods";
        /// <summary>
        /// Both ICIM labels list a PIN field after step that the IM labels lack, so their lines
        /// carry one value more.
        /// </summary>
        public const string Par_mapping_ICIMADD = "ICIM-ADD: indicator, LOD, step, PIN";
        public const string Par_mapping_ICIMEPI = "ICIM-EPI: indicator, LOD, step, PIN";
        public const string Par_mapping_IMADD = "IM-ADD: indicator, LOD, step";
        public const string Par_mapping_IMEPI = "IM-EPI: indicator, LOD, step";
        public const string Par_mapping_headPermutation = "! Permutation tests: indicator, number of permutations, type I error";
        /// <summary>
        /// The four permutation labels follow the four method labels in the same order.
        /// </summary>
        public const string Par_mapping_ICIMADD2 = "ICIM-ADD permutation";
        public const string Par_mapping_ICIMEPI2 = "ICIM-EPI permutation";
        public const string Par_mapping_IMADD2 = "IM-ADD permutation";
        public const string Par_mapping_IMEPI2 = "IM-EPI permutation";
    }
}
