/*
 * Holds the analysis options as integers and keeps them in a par file, one setting per line
 * followed by a label. Read and Save must use the same order: numMCT, isEGV, isFRQ with
 * numberGroups, isQQP, isCOE, isPCA, isGSA. GetDefault, called from the constructor, sets every
 * flag to 0 and numberGroups to 10.
 */
namespace ICIM
{
	#region Using Directives
	using System;
	using System.IO;

	using ICIM.Src.Module.AOV;
	using ICIM.Properties;
	#endregion

	/// <summary>
	/// Description of DataClassAOV.
	/// </summary>
	public class AOVPar : ParBase
	{
		public int numMCT;
		public int isEGV;
		public int isFRQ;
		public int numberGroups;
		public int isQQP;
		public int isCOE;
		public int isPCA;
		public int isGSA;
		
		public AOVPar ()
		{
			GetDefault ();
		}
		
		public override void Read ()
		{
			// If the par file exis
			if (File.Exists (inputFilePARPathAbs)) {
				string [] PARContent = File.ReadAllLines (inputFilePARPathAbs);
				int count = 0;
				char [] separator = {
					' ',
					'\t',
					'\r',
					'\n'
				};
				// Lines starting with '!' or holding no tokens are skipped. The count-th remaining
				// line fills the field for that position, and lines past the seventh are ignored.
				// Example: "1", "0", "1 8" set numMCT 1, isEGV 0, isFRQ 1 and numberGroups 8.
				// Missing lines leave earlier values in place.
				for (int j = 0; j < PARContent.Length; j++) {
					string [] PARContentsepa = PARContent [j].Split (separator, StringSplitOptions.RemoveEmptyEntries);
					if (PARContent [j].IndexOf ("!") != 0 && PARContentsepa.Length != 0) {
						if (count == 0) {
							numMCT = Convert.ToInt32 (PARContentsepa [0]);
						}
						if (count == 1) {
							isEGV = Convert.ToInt32 (PARContentsepa [0]);
						}
						if (count == 2) {
							isFRQ = Convert.ToInt32 (PARContentsepa [0]);
							// The third kept line must carry two tokens, or the index [1] throws.
							numberGroups = Convert.ToInt32 (PARContentsepa [1]);
						}
						if (count == 3) {
							isQQP = Convert.ToInt32 (PARContentsepa [0]);
						}
						if (count == 4) {
							isCOE = Convert.ToInt32 (PARContentsepa [0]);
						}
						if (count == 5) {
							isPCA = Convert.ToInt32 (PARContentsepa [0]);
						}
						if (count == 6) {
							isGSA = Convert.ToInt32 (PARContentsepa [0]);
						}
						count++;
					}
				}
			}
		}
		
		public override void Save ()
		{
			// Writes only when IsExists returns true for the par path.
			if (IsExists (inputFilePARPathAbs)) {
				// Overwrite the data
				StreamWriter parText = new StreamWriter (inputFilePARPathAbs, false, System.Text.Encoding.Default);
				string space = " ";
				// Each value is padded to ten characters and followed by one space and its label,
				// so numMCT 1 becomes "1", nine spaces, a space, then AOV.Par_MCT.
				parText.WriteLine (numMCT.ToString ().PadRight (10) + space + AOV.Par_MCT);
				// Best linear unbiased prediction of genotypic effects
				parText.WriteLine (isEGV.ToString ().PadRight (10) + space + AOV.Par_EGV);
				parText.WriteLine (isFRQ.ToString ().PadRight (10) + space + numberGroups.ToString ().PadRight (10) + space + AOV.Par_FRQ);
				// Q-Q plot of error effects
				parText.WriteLine (isQQP.ToString ().PadRight (10) + space + AOV.Par_QQP);
				// Correlation analysis of phenotype
				parText.WriteLine (isCOE.ToString ().PadRight (10) + space + AOV.Par_COE);
				// Principal components analysis
				parText.WriteLine (isPCA.ToString ().PadRight (10) + space + AOV.Par_PCA_PCP);
				// Stability analysis of genotypes
				parText.WriteLine (isGSA.ToString ().PadRight (10) + space + AOV.Par_GSA);
				parText.Close ();
				parText.Dispose ();
			}
		}
		
		public override void GetDefault ()
		{
			numMCT = 0;
			isEGV = 0;
			isFRQ = 0;
			numberGroups = 10;
			isQQP = 0;
			isCOE = 0;
			isPCA = 0;
			isGSA = 0;
		}

		/// <summary>
		/// This analysis has no threshold or step for any method name; GetThreshold and GetStep
		/// report -1 in their place.
		/// </summary>
		public override bool IsThreshold (string method)
		{
			return false;
		}

		public override double GetThreshold (string method)
		{
			return -1;
		}

		public override double GetStep (string method)
		{
			return -1;
		}
	}
}
