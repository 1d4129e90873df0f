/*
 * Keeps the fixed texts of the chromosome segment lines module for its input and parameter files.
 * Heads start with '!', and labels name the values beside them in their order.
 */
namespace ICIM.Src.Module.CSL
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class CSL
    {
        public const string Input_head = "! Chromosome segment lines: general information";
        public const string Input_purpose = "Purpose: 1 mapping, 2 simulation";
        public const string Input_numMarker = "Number of chromosome segments";
        public const string Input_numCSSline = "Number of CSS lines";
        public const string Input_numTrait = "Number of traits";
        public const string Input_numEnv = "Number of environments";
        public const string Input_numRep = "Number of replications";
        public const string Input_headMarkerType = "! Segment genotypes of the lines";
        public const string Input_mapping_headPhenotypic = "! Phenotypic values of the lines";
        /// <summary>
        /// Three parts follow in this order: a line with the number of QTL, the number of
        /// simulations and the heritability, then the QTL segments, then their effects.
        /// </summary>
        public const string Input_simulation_headQTLInformation = "! QTL information: number of QTL, of simulations, heritability; their segments; their effects";
        public const string Par_mapping_head1 = "! Mapping methods";
        public const string Par_mapping_data1_1 = "Threshold of the number of segments";
        public const string Par_mapping_data1_2 = "SMA: indicator, LOD";
        /// <summary>
        /// Three values in the order shown, e.g. indicator 1, LOD 3.0, step 1.
        /// </summary>
        public const string Par_mapping_data1_3 = "RSTEP-LRT-ADD: indicator, LOD, step";
        public const string Par_mapping_data1_4 = "EPI: indicator, LOD, step";
        public const string Par_mapping_head2 = "! Permutation tests: indicator, number of permutations, type I error";
        public const string Par_mapping_data2_1 = "SMA permutation";
        public const string Par_mapping_data2_2 = "RSTEP-LRT-ADD permutation";
        public const string Par_mapping_data2_3 = "EPI permutation";
        /// <summary>
        /// Starts with '!', so it is a skipped head line, although BIP's constant of the same name
        /// is a label.
        /// </summary>
        public const string Par_simulation_head1 = "! Simulation: mapping methods";
        /// <summary>
        /// The four labels below repeat the mapping labels word for word, so the mapping and
        /// simulation sections read alike.
        /// </summary>
        public const string Par_simulation_data1_1 = "Threshold of the number of segments";
        public const string Par_simulation_data1_2 = "SMA: indicator, LOD";
        public const string Par_simulation_data1_3 = "RSTEP-LRT-ADD: indicator, LOD, step";
        public const string Par_simulation_data1_4 = "EPI: indicator, LOD, step";
    }
}
