/*
 * Holds the program's named settings on one shared instance. Every read goes through the base
 * class indexer, which returns the value loaded from configuration or, if none is stored, the text
 * in DefaultSettingValue converted to the property's type. Application-scoped values have only
 * getters here, and the one user-scoped value, the recent projects list, can also be set. Project
 * reads Project_suffixProject to name its project file, and Running reads App_fortranLibName to
 * pick the library it copies.
 */
using System.Configuration;

namespace ICIM.Properties
{
    /// <summary>
    /// The program's settings: application-scoped names and folders, and the user's recent projects.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads go through
        /// one lock.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("ICIM")]
        public string APP_name
        {
            get { return (string)this["APP_name"]; }
        }

        /// <summary>
        /// Given without a dot because Project adds the '.' itself, so a project named pop gets the
        /// file 'pop.icim'.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("icim")]
        public string Project_suffixProject
        {
            get { return (string)this["Project_suffixProject"]; }
        }

        /// <summary>
        /// One comma-separated string of eight lower-case module names, which a reader must split
        /// on ','. Running writes the input's extension in lower case after 'module=', the same
        /// form these names take.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("aov,map,cmp,sdl,bip,met,csl,nam")]
        public string App_typeModule
        {
            get { return (string)this["App_typeModule"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Examples")]
        public string App_folderExamples
        {
            get { return (string)this["App_folderExamples"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Kernel")]
        public string App_folderKernel
        {
            get { return (string)this["App_folderKernel"]; }
        }

        /// <summary>
        /// Stored as the text 'False' and converted by the base class, so the cast to bool holds
        /// only while the stored value parses as a Boolean.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool App_IsX64
        {
            get { return (bool)this["App_IsX64"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("ICIMKernel.dll")]
        public string App_fortranDllName
        {
            get { return (string)this["App_fortranDllName"]; }
        }

        /// <summary>
        /// Running copies the file of this name from the kernel folder into each input's folder
        /// before it starts the engine.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("ICIMKernelLib.dll")]
        public string App_fortranLibName
        {
            get { return (string)this["App_fortranLibName"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Results")]
        public string Project_folderResults
        {
            get { return (string)this["Project_folderResults"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("SimulationResults")]
        public string Project_folderSimulationResult
        {
            get { return (string)this["Project_folderSimulationResult"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("anchor.txt")]
        public string Project_anchorFileName
        {
            get { return (string)this["Project_anchorFileName"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("group.txt")]
        public string Project_groupFileName
        {
            get { return (string)this["Project_groupFileName"]; }
        }

        /// <summary>
        /// Unlike Project_suffixProject, this default keeps its leading dot, so it is appended to a
        /// name as it stands.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue(".lrd")]
        public string Project_LRDName
        {
            get { return (string)this["Project_LRDName"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("GeneralInfo")]
        public string Data_nameGeneralInfo
        {
            get { return (string)this["Data_nameGeneralInfo"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Chromosome")]
        public string Data_nameChromosome
        {
            get { return (string)this["Data_nameChromosome"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("LinkageMap")]
        public string Data_nameLinkageMap
        {
            get { return (string)this["Data_nameLinkageMap"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Genotype")]
        public string Data_nameGenotype
        {
            get { return (string)this["Data_nameGenotype"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Phenotype")]
        public string Data_namePhenotype
        {
            get { return (string)this["Data_namePhenotype"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("QTLInfo")]
        public string Data_nameQTLInfo
        {
            get { return (string)this["Data_nameQTLInfo"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Family")]
        public string Data_nameFamily
        {
            get { return (string)this["Data_nameFamily"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Observation")]
        public string Data_nameObservation
        {
            get { return (string)this["Data_nameObservation"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("Anchor")]
        public string Data_nameAnchor
        {
            get { return (string)this["Data_nameAnchor"]; }
        }

        /// <summary>
        /// Empty by default. Assigning changes only the value held in memory; it is written for the
        /// user when Save is called on Default.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string User_recentProjects
        {
            get { return (string)this["User_recentProjects"]; }
            set { this["User_recentProjects"] = value; }
        }
    }
}
