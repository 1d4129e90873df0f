/*
 * Keeps the fixed texts of the bi-parental population module in one place, so writers of BIP input
 * and parameter files use the same heads and labels. Constants starting with '!' are head lines;
 * the others are labels placed beside values. The labels spell out the order and codes of the
 * values that go with them.
 */
namespace ICIM.Src.Module.BIP
{
    /// <summary>
    /// Text written into the input and parameter files of this module. Head lines start with
    /// "!" in column 0, which every reader skips; labels follow the values on a line, or fill
    /// column B of the GeneralInfo sheet.
    /// </summary>
    public static class BIP
    {
        public const string Input_head = "! Bi-parental population: general information";
        public const string Input_indicator = "Indicator: 1 mapping, 2 simulation";
        public const string Input_mappingPopulationType = "Population type";
        public const string Input_mappingFunction = "Mapping function: 1 Kosambi, 2 Haldane, 3 Morgan";
        public const string Input_markerSpaceType = "Marker space type: 1 intervals, 2 positions";
        public const string Input_markerSpaceUnit = "Marker space unit: 1 cM, 2 M";
        public const string Input_numOfChromsomes = "Number of chromosomes";
        public const string Input_population_size = "Population size";
        public const string Input_numOftraits = "Number of traits";
        public const string Input_headNumMarkers = "! Chromosome name and number of markers";
        public const string Input_headMarkerName = "! Marker name, chromosome and position or interval";
        public const string Input_mapping_headMarkeType = "! Marker types of the individuals";
        public const string Input_mapping_headPhenotypic = "! Phenotypic values of the individuals";
        /// <summary>
        /// Ends with a space so text joined after it stays apart: appending trait 2 gives '! QTL
        /// information of trait 2'.
        /// </summary>
        public const string Input_simulation_data2_head1 = "! QTL information of trait ";
        /// <summary>
        /// For a chromosome with two QTL, a line such as '2 35.0 80.5' comes first, then two lines
        /// of additive and dominance effects, one per QTL.
        /// </summary>
        public const string Input_simulation_data2_head2 = "! QTL per chromosome (number of QTL, then positions), then one effect line per QTL (additive, dominance)";
        public const string Input_simulation_data2_head3 = "! Error indicator (1 heritability, 2 phenotypic variance), heritability, phenotypic variance";
        public const string Par_mapping_head1 = "! Mapping methods: indicator, LOD threshold and method values";
        public const string Par_mapping_data1_1 = "Missing phenotype";
        public const string Par_mapping_data1_2 = "SMA: indicator, LOD";
        public const string Par_mapping_data1_3 = "IM-ADD: indicator, LOD, step";
        /// <summary>
        /// Four values go on the line in the order shown, e.g. indicator 1, LOD 2.5, step 1, PIN
        /// 0.001.
        /// </summary>
        public const string Par_mapping_data1_4 = "ICIM-ADD: indicator, LOD, step, PIN";
        public const string Par_mapping_data1_5 = "SGM: indicator, LOD, bottom tail, top tail";
        public const string Par_mapping_data1_6 = "IM-EPI: indicator, LOD, step";
        public const string Par_mapping_data1_7 = "ICIM-EPI: indicator, LOD, step, PIN";
        /// <summary>
        /// Each permutation label below takes the three values named here, in this order.
        /// </summary>
        public const string Par_mapping_head2 = "! Permutation tests: indicator, number of permutations, type I error";
        public const string Par_mapping_data2_1 = "SMA permutation";
        public const string Par_mapping_data2_2 = "IM-ADD permutation";
        public const string Par_mapping_data2_3 = "ICIM-ADD permutation";
        public const string Par_mapping_data2_4 = "SGM permutation";
        public const string Par_mapping_data2_5 = "IM-EPI permutation";
        public const string Par_mapping_data2_6 = "ICIM-EPI permutation";
        public const string Par_simulation_head = "! Simulation: seed, runs, output populations, CI length; then the mapping methods";
        /// <summary>
        /// Has no '!' in column 0, so unlike Par_simulation_head it is a label that readers do not
        /// skip.
        /// </summary>
        public const string Par_simulation_head1 = "Seed, number of simulations, output populations, CI length";
    }
}
