/*
 * Loads a native computation library chosen by application settings and process bitness, and
 * exposes its exports as typed delegate fields. The constructor builds the library path from
 * ICIMGlobalSetting.GetKernelPath(true) and the DLL name setting. DoFortran then moves the process
 * working directory to the library's folder, loads the library through DllInvoke and binds each
 * export by its exact name. DoFortran must run before any delegate field is called, and the dll
 * field must stay reachable while the delegates are in use. The nested delegate types fix the
 * native signatures: file names travel with explicit lengths, results come back through ref
 * arguments and caller-allocated arrays, and most calls take an error-code argument.
 */
using System;
using System.IO;
using ICIM.Properties;

namespace ICIM
{
    /// <summary>
    /// Holds delegates bound to exports of the native computation library. The constructor only
    /// builds paths. Every delegate stays null until DoFortran has run.
    /// </summary>
    public class DllFortran
    {
        /// <summary>
        /// The delegate fields below point into the module held here. Overwriting this field, as a
        /// second DoFortran does, makes the earlier DllInvoke unreachable, and its finalizer can
        /// then free the module those older delegates point into.
        /// </summary>
        public DllInvoke dll;
        public String folderPathEXE ;
        public string fileDll = String.Empty;
        public string fileLib = String.Empty;
        /// <summary>
        /// Holds the last path passed to DoFortran, or is empty before the first call. It is set
        /// before the library is loaded, so it names the attempted path even if loading or binding
        /// then throws.
        /// </summary>
        public string fortranDllPath = String.Empty;
        //delegate
        public doDll1_1 MAPGROUPING;
        /// <summary>
        /// DoFortran assigns each of these fields from the export whose name, upper-cased, is the
        /// field name. Because the lookup is case-sensitive, the mixed-case spelling in DoFortran
        /// is the one that must exist in the library.
        /// </summary>
        public doDll1_2 MAPORDERINGALL;
        public doDll1_3 MAPORDERING;
        public doDll1_4 MAPRIPPLINGALL;
        public doDll1_5 MAPRIPPLING;
        public doDll2_0 MAPGROUPCHECK;
        public doDll2_1 MAPANCHORMARKER;
        public doDll2_2 MAPGROUPMARKERMOVE;
        public doDll2_3 MAPGROUPMOVE;
        public doDll2_4 MAPGROUPREVERSE;
        public doDllSNP1 SNPFINDNUMMARKERS;
        public doDllSNP2 CHECKERRORSNP;
        public doDllBIN1 BINFINDNUMMARKERS;
        public doDllBIN2 CHECKERRORBIN;
        public doDllCDM1 CDMFINDNUMMARKERS;
        public doDllCDM2 CHECKERRORCDM;
        public doDllCDM3 CDMALLBYDEFAULT;
        public doDllCDM4 CDMOUTPUT;
        public doDllCMP1 CMPFINDNUMMARKERS;
        public doDllCMP2 CHECKERRORCMP;
        public doDllCMP3 CMPALLBYDEFAULT;
        public doDllCMP4 CMPOUTPUT;
        public doDllGSP1 GSPFINDNUMTRAITS;
        public doDllGSP2 GSPFINDTRAITNAME;
        public doDllMAP1 MAPFINDNUMMARKERS;
        public doDllMAP2 CHECKERRORMAP;
        public doDllMAP3 MAPALLBYDEFAULT;
        public doDllMAP4 MAPOUTPUT;
        public doDllPLM1 PLMFINDNUMMARKERS;
        public doDllPLM2 CHECKERRORPLM;
        public doDllPLM3 PLMALLBYDEFAULT;
        public doDllPLM4 PLMOUTPUT;
        public doDllAOV1 CHECKERRORAOV;
        public doDllBIP1 CHECKERRORBIP;
        public doDllCSL1 CHECKERRORCSL;
        public doDllMET1 CHECKERRORMET;
        public doDllNAM1 CHECKERRORNAM;
        public doDllSDL1 CHECKERRORSDL;
        public doDllCDQ1 CHECKERRORCDQ;
        public doDllPLQ1 CHECKERRORPLQ;
        public doDllTOOL1 TOOLTWOPOINTREC;
        public DllFortran()
        {
            // Passing true picks the folder by the bitness of this process rather than of the OS.
            // The native library is loaded into this process, so a mismatch would stop it from
            // loading.
            folderPathEXE = ICIMGlobalSetting.GetKernelPath(true);
            // Path.Combine returns the second argument unchanged if the setting holds a rooted
            // path, so a full path in the setting overrides the kernel folder.
            fileDll = Path.Combine(folderPathEXE, Settings.Default.App_fortranDllName);
            fileLib = Path.Combine(folderPathEXE, Settings.Default.App_fortranLibName);
        }
        /// <summary>
        /// Loads the default library under the kernel path.
        /// </summary>
        public void DoFortran()
        {
            // Reads fileDll at call time. Because the field is public, a value assigned after
            // construction is the one loaded here.
            DoFortran(fileDll);
        }
        /// <summary>
        /// path must include a directory part. SetCurrentDirectory throws if that folder does not
        /// exist, and this happens before any field of this object changes.
        /// </summary>
        public void DoFortran(string path)
        {
            // Changes the working directory of the whole process. Relative file names used
            // afterwards, by this code or the native code, resolve against the library's folder.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(path));
            // The result of LoadLibrary is not checked here. A failed load leaves a zero handle
            // inside the DllInvoke, and the error only appears at the first export lookup below.
            this.fortranDllPath = path;
            // Each call makes a new DllInvoke and drops the previous one. That one's handle is
            // freed only when its finalizer runs.
            this.dll = new DllInvoke(path);
            // Export names must match exactly, including case. A missing export makes
            // GetProcAddress return zero, and GetDelegateForFunctionPointer then throws. The rest
            // of the delegates are then left unassigned.
            MAPGROUPING = (doDll1_1)dll.Invoke("MAPGrouping", typeof(doDll1_1));
            // Binding runs strictly in this order. On a repeated call that throws partway, the
            // delegates above the failing line already point into the new module, while those
            // below still hold addresses in the previous one.
            MAPORDERINGALL = (doDll1_2)dll.Invoke("MAPOrderingAll", typeof(doDll1_2));
            MAPORDERING = (doDll1_3)dll.Invoke("MAPOrdering", typeof(doDll1_3));
            MAPRIPPLINGALL = (doDll1_4)dll.Invoke("MAPRipplingAll", typeof(doDll1_4));
            MAPRIPPLING = (doDll1_5)dll.Invoke("MAPRippling", typeof(doDll1_5));
            // Unlike the neighbouring MAP exports, this one is looked up as MapGroupCheck, so the
            // library must export that exact mixed-case spelling.
            MAPGROUPCHECK = (doDll2_0)dll.Invoke("MapGroupCheck", typeof(doDll2_0));
            MAPANCHORMARKER = (doDll2_1)dll.Invoke("MAPAnchorMarker", typeof(doDll2_1));
            MAPGROUPMARKERMOVE = (doDll2_2)dll.Invoke("MAPGroupMarkerMove", typeof(doDll2_2));
            MAPGROUPMOVE = (doDll2_3)dll.Invoke("MAPGroupMove", typeof(doDll2_3));
            MAPGROUPREVERSE = (doDll2_4)dll.Invoke("MAPGroupReverse", typeof(doDll2_4));
            // The SNP and BIN lookups bind exports with the same argument shape, a Software
            // selector followed by the file name and its length, so each pair can be driven by the
            // same calling code.
            SNPFINDNUMMARKERS = (doDllSNP1)dll.Invoke("SNPFindNumMarkers", typeof(doDllSNP1));
            CHECKERRORSNP = (doDllSNP2)dll.Invoke("CheckErrorSNP", typeof(doDllSNP2));
            BINFINDNUMMARKERS = (doDllBIN1)dll.Invoke("BINFindNumMarkers", typeof(doDllBIN1));
            CHECKERRORBIN = (doDllBIN2)dll.Invoke("CheckErrorBIN", typeof(doDllBIN2));
            CDMFINDNUMMARKERS = (doDllCDM1)dll.Invoke("CDMFindNumMarkers", typeof(doDllCDM1));
            CHECKERRORCDM = (doDllCDM2)dll.Invoke("CheckErrorCDM", typeof(doDllCDM2));
            CDMALLBYDEFAULT = (doDllCDM3)dll.Invoke("CDMAllByDefault", typeof(doDllCDM3));
            CDMOUTPUT = (doDllCDM4)dll.Invoke("CDMOutput", typeof(doDllCDM4));
            CMPFINDNUMMARKERS = (doDllCMP1)dll.Invoke("CMPFindNumMarkers", typeof(doDllCMP1));
            CHECKERRORCMP = (doDllCMP2)dll.Invoke("CheckErrorCMP", typeof(doDllCMP2));
            CMPALLBYDEFAULT = (doDllCMP3)dll.Invoke("CMPAllByDefault", typeof(doDllCMP3));
            CMPOUTPUT = (doDllCMP4)dll.Invoke("CMPOutput", typeof(doDllCMP4));
            GSPFINDNUMTRAITS = (doDllGSP1)dll.Invoke("GSPFindNumTraits", typeof(doDllGSP1));
            GSPFINDTRAITNAME = (doDllGSP2)dll.Invoke("GSPFindTraitName", typeof(doDllGSP2));
            MAPFINDNUMMARKERS = (doDllMAP1)dll.Invoke("MAPFindNumMarkers", typeof(doDllMAP1));
            CHECKERRORMAP = (doDllMAP2)dll.Invoke("CheckErrorMAP", typeof(doDllMAP2));
            MAPALLBYDEFAULT = (doDllMAP3)dll.Invoke("MAPAllByDefault", typeof(doDllMAP3));
            MAPOUTPUT = (doDllMAP4)dll.Invoke("MAPOutput", typeof(doDllMAP4));
            PLMFINDNUMMARKERS = (doDllPLM1)dll.Invoke("PLMFindNumMarkers", typeof(doDllPLM1));
            CHECKERRORPLM = (doDllPLM2)dll.Invoke("CheckErrorPLM", typeof(doDllPLM2));
            PLMALLBYDEFAULT = (doDllPLM3)dll.Invoke("PLMAllByDefault", typeof(doDllPLM3));
            PLMOUTPUT = (doDllPLM4)dll.Invoke("PLMOutput", typeof(doDllPLM4));
            // From here to CHECKERRORPLQ each export takes only a file name with its length and
            // reports back through a single ErrorCode. No marker count or result arrays are
            // involved.
            CHECKERRORAOV = (doDllAOV1)dll.Invoke("CheckErrorAOV", typeof(doDllAOV1));
            CHECKERRORBIP = (doDllBIP1)dll.Invoke("CheckErrorBIP", typeof(doDllBIP1));
            CHECKERRORCSL = (doDllCSL1)dll.Invoke("CheckErrorCSL", typeof(doDllCSL1));
            CHECKERRORMET = (doDllMET1)dll.Invoke("CheckErrorMET", typeof(doDllMET1));
            CHECKERRORNAM = (doDllNAM1)dll.Invoke("CheckErrorNAM", typeof(doDllNAM1));
            CHECKERRORSDL = (doDllSDL1)dll.Invoke("CheckErrorSDL", typeof(doDllSDL1));
            CHECKERRORCDQ = (doDllCDQ1)dll.Invoke("CheckErrorCDQ", typeof(doDllCDQ1));
            CHECKERRORPLQ = (doDllPLQ1)dll.Invoke("CheckErrorPLQ", typeof(doDllPLQ1));
            // This is the last binding. Right after a first call, a non-null TOOLTWOPOINTREC
            // therefore shows that all 41 delegates were bound.
            TOOLTWOPOINTREC = (doDllTOOL1)dll.Invoke("ToolTwoPointREC", typeof(doDllTOOL1));
        }

        // DLL function load
        public delegate void doDll1_1(int Software, int Method, int ByWhat, float ValueTH, int NumMarkers, int[] Anchor, int[] Group, ref int ErrorCode);
        /// <summary>
        /// These delegates have no UnmanagedFunctionPointer attribute, so they use the platform
        /// default calling convention (stdcall on x86). Strings go as ANSI char pointers. int and
        /// float are 4 bytes and ref int is a pointer. int[] and float[] are passed as pinned
        /// pointers, so the native side writes into the caller's arrays in place. No array length
        /// is passed except the count arguments, so callers must size arrays to match NumMarkers,
        /// NumGroups or MarkersPerGroup.
        /// </summary>
        public delegate void doDll1_2(int Software, int Method, int ByWhat, int InitialOption, int NumInitials, int OptMethod, int NumMarkers, int NumGroups, int[] GroupSize, int[] GroupStatus, ref int GenomeStatus, int[] Anchor, int[] Group, int[] Order, float[] Position, ref int ErrorCode);
        /// <summary>
        /// This is the per-group form of doDll1_2: one group's markers are passed as
        /// MarkersPerGroup together with arrays of that length, instead of the whole genome with
        /// NumGroups and GroupSize.
        /// </summary>
        public delegate void doDll1_3(int Software, int Method, int ByWhat, int InitialOption, int NumInitials, int OptMethod, int MarkersPerGroup, int[] AnchorPerGroup, int[] OrderPerGroup, float[] PositionPerGroup, ref int ErrorCode);
        /// <summary>
        /// Unlike doDll1_2 this takes no Method, InitialOption or Anchor. WindowSize is the only
        /// tuning value, and Group, Order and Position are exchanged through the caller's arrays.
        /// </summary>
        public delegate void doDll1_4(int Software, int ByWhat, int WindowSize, int NumMarkers, int NumGroups, int[] GroupSize, int[] GroupStatus, ref int GenomeStatus, int[] Group, int[] Order, float[] Position, ref int ErrorCode);
        public delegate void doDll1_5(int Software, int ByWhat, int WindowSize, int MarkersPerGroup, int[] OrderPerGroup, float[] PositionPerGroup, ref int ErrorCode);
        /// <summary>
        /// NumGroups is passed by reference so the native side can return a new group count.
        /// </summary>
        public delegate void doDll2_0(int NumMarkers, ref int NumGroups, int[] Group);
        /// <summary>
        /// This has no ErrorCode argument, so nothing in the signature reports a rejected move. Its
        /// only output channel is the Anchor array.
        /// </summary>
        public delegate void doDll2_1(int OriginalMarkerID, int TargetAnchor, int NumGroups, int NumMarkers, int[] Anchor);
        /// <summary>
        /// NumMapped, NumUnlinked and NumDeleted are ref here and come back updated. The output
        /// signatures doDllCDM4, doDllMAP4, doDllPLM4 and doDllCMP4 take the same three counts by
        /// value, so these results can feed them directly.
        /// </summary>
        public delegate void doDll2_2(int MarkerID, int TargetGroup, int MoveOption, int NumGroups, int NumMarkers, ref int NumMapped, ref int NumUnlinked, ref int NumDeleted, int[] GroupSize, int[] GroupStatus, int[] Group, int[] Order, float[] Position);
        public delegate void doDll2_3(int GroupID, int MoveOption, int NumGroups, int NumMarkers, int[] GroupSize, int[] GroupStatus, int[] Group, int[] Order, float[] Position);
        /// <summary>
        /// Only MarkersPerGroup tells the native side the array length, and there is no error code.
        /// Both arrays must hold at least that many elements.
        /// </summary>
        public delegate void doDll2_4(int MarkersPerGroup, int[] OrderPerGroup, float[] PositionPerGroup);
        /// <summary>
        /// The file name goes with its length as a separate argument. The length must match the
        /// string actually passed.
        /// </summary>
        public delegate void doDllAOV1(int InputFileLength, string InputFileName, ref int ErrorCode);
        /// <summary>
        /// NumMarkers is returned by reference. doDllBIN2 takes that count in by value, together
        /// with MarkerNameInt, Anchor and MissingRate, so those arrays are sized from this result
        /// before the second call.
        /// </summary>
        public delegate void doDllBIN1(int Software, int InputFileL, string InputFileName, ref int NumMarkers, ref int ErrorCode);
        /// <summary>
        /// int[,] is passed as one contiguous row-major block. The native side sees only a pointer,
        /// so both dimensions must match its layout.
        /// </summary>
        public delegate void doDllBIN2(int Software, int InputFileLen, string InputFileName, int NumMarkers, int[,] MarkerNameInt, int[] Anchor, float[] MissingRate, ref int ErrorCodeDLL);
        public delegate void doDllBIP1(int InputFileLength, string InputFileName, ref int ErrorCode);
        public delegate void doDllCDM1(int InputFileL, string InputFileName, ref int NumMarkers, ref int ErrorCodeDLL);
        /// <summary>
        /// The twelve count arrays N1 to N12, MarkerCategory, ChiValue and PValue have no length of
        /// their own. NumMarkers is the only size given, so each must hold at least that many
        /// elements.
        /// </summary>
        public delegate void doDllCDM2(int CDMFileLen, string CDMFileName, int NumMarkers, int[,] MarkerNameInt, int[] Anchor, int[] N1, int[] N2, int[] N3, int[] N4, int[] N5, int[] N6, int[] N7, int[] N8, int[] N9, int[] N10, int[] N11, int[] N12, int[] MarkerCategory, float[] ChiValue, float[] PValue, ref int ErrorCodeDLL);
        public delegate void doDllCDM3(int CDMFileLen, string CDMFileName, ref int ErrorCodeDLL);
        /// <summary>
        /// This has no error-code argument. OutputLOD, OutputREC and OutputDIS are passed by value
        /// as plain ints, and any success or failure is not returned to the caller.
        /// </summary>
        public delegate void doDllCDM4(int CDMFileLen, string CDMFileName, int NumMarkers, int[] Anchor, int[] Group, int NumMapped, int NumUnlinked, int NumDeleted, int NumGroups, int[] AllChromNameInt, int[] GroupSize, int[] Order, float[] Position, int OutputLOD, int OutputREC, int OutputDIS);
        public delegate void doDllCDQ1(int InputFileLength, string InputFileName, ref int ErrorCode);
        /// <summary>
        /// A single call returns five values through ref: SpaceType, SpaceUnit, NumMaps, NumMarkers
        /// and ErrorCodeDLL. NumMaps and NumMarkers set both dimensions of the two-dimensional
        /// Order array passed to doDllCMP2.
        /// </summary>
        public delegate void doDllCMP1(int CMPFileLen, string CMPFileName, ref int SpaceType, ref int SpaceUnit, ref int NumMaps, ref int NumMarkers, ref int ErrorCodeDLL);
        public delegate void doDllCMP2(int CMPFileLen, string CMPFileName, int NumMaps, int NumMarkers, int[,] MarkerNameInt, int[] Anchor, int[,] Order, ref int ErrorCodeDLL);
        public delegate void doDllCMP3(int CMPFileLen, string CMPFileName, ref int ErrorCodeDLL);
        public delegate void doDllCMP4(int CMPFileLen, string CMPFileName, int NumMarkers, int[] Group, int NumMapped, int NumUnlinked, int NumDeleted, int NumGroups, int[] AllChromNameInt, int[] GroupSize, int[] Order, float[] Position, int OutputDIS);
        public delegate void doDllCSL1(int InputFileLength, string InputFileName, ref int ErrorCode);
        /// <summary>
        /// The error result here is named ErrorFound rather than ErrorCode, but it is returned the
        /// same way, as a ref int.
        /// </summary>
        public delegate void doDllGSP1(int GSPFileLen, string GSPFileName, ref int NumTraits, ref int ErrorFound);
        /// <summary>
        /// NumTraits, as returned by doDllGSP1, sizes the first dimension of TraitNameInt. SizeBP
        /// is an extra ref output.
        /// </summary>
        public delegate void doDllGSP2(int GSPFileLen, string GSPFileName, int NumTraits, int[,] TraitNameInt, ref int SizeBP, ref int ErrorFound);
        public delegate void doDllMAP1(int MAPFileLen, string MAPFileName, ref int NumMarkers, ref int ErrorCode);
        /// <summary>
        /// Compared with the CDM and PLM forms, this check returns four count arrays, IN1 to IN4,
        /// instead of twelve or nine. The arrays passed must follow this shape.
        /// </summary>
        public delegate void doDllMAP2(int MAPFileLen, string MAPFileName, int NumMarkers, int[,] MarkerNameInt, int[] Anchor, int[] IN1, int[] IN2, int[] IN3, int[] IN4, int[] MarkerCategory, float[] ChiValue, float[] PValue, ref int ErrorCode);
        public delegate void doDllMAP3(int MAPFileLen, string MAPFile, ref int ErrorCode);
        /// <summary>
        /// This is the only output signature with a fourth flag, OutputSDLBIPMET, which comes after
        /// OutputDIS. A caller reusing CDM or PLM output code must add this argument.
        /// </summary>
        public delegate void doDllMAP4(int MAPFileLen, string MAPFileName, int NumMarkers, int[] Anchor, int[] Group, int NumMapped, int NumUnlinked, int NumDeleted, int NumGroups, int[] AllChromNameInt, int[] GroupSize, int[] Order, float[] Position, int OutputLOD, int OutputREC, int OutputDIS, int OutputSDLBIPMET);
        public delegate void doDllMET1(int InputFileLength, string InputFileName, ref int ErrorCode);
        public delegate void doDllNAM1(int InputFileLength, string InputFileName, ref int ErrorCode);
        public delegate void doDllPLM1(int PLMFileLen, string PLMFileName, ref int NumMarkers, ref int ErrorCode);
        public delegate void doDllPLM2(int PLMFileLen, string PLMFileName, int NumMarkers, int[,] MarkerNameInt, int[] Anchor, int[] N1, int[] N2, int[] N3, int[] N4, int[] N5, int[] N6, int[] N7, int[] N8, int[] N9, int[] MarkerCategory, float[] ChiValue, float[] PValue, ref int ErrorCode);
        public delegate void doDllPLM3(int PLMFileLen, string PLMFile, ref int ErrorCode);
        public delegate void doDllPLM4(int PLMFileLen, string PLMFileName, int NumMarkers, int[] Anchor, int[] Group, int NumMapped, int NumUnlinked, int NumDeleted, int NumGroups, int[] AllChromNameInt, int[] GroupSize, int[] Order, float[] Position, int OutputLOD, int OutputREC, int OutputDIS);
        public delegate void doDllPLQ1(int InputFileLength, string InputFileName, ref int ErrorCode);
        public delegate void doDllSDL1(int InputFileLength, string InputFileName, ref int ErrorCode);
        public delegate void doDllSNP1(int Software, int InputFileL, string InputFileName, ref int NumMarkers, ref int ErrorCode);
        /// <summary>
        /// This is the same shape as doDllBIN2. The marker count comes from a prior call to
        /// doDllSNP1 on the same file.
        /// </summary>
        public delegate void doDllSNP2(int Software, int InputFileLen, string InputFileName, int NumMarkers, int[,] MarkerNameInt, int[] Anchor, float[] MissingRate, ref int ErrorCodeDLL);
        /// <summary>
        /// All results come back through the ref floats. Their incoming values are not meant as
        /// input.
        /// </summary>
        public delegate void doDllTOOL1(int PopulationType, int TwoMarkerCodomID, float[] N, ref float RecomFreq, ref float STD, ref float LOD, ref float Pvalue, ref float Haldane, ref float Kosambi);
    }
}
