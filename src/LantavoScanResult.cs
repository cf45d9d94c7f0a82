/*
 * Carries a scan's outcome, meaning success, full file name and file size, as a
 * reference-preserving data contract.
 */
using System.Runtime.Serialization;

namespace De.Lantavo.Scanner
{
	[DataContract(IsReference = true)]
	public class LantavoScanResult
	{
		[DataMember]
		public bool ScanSuccessful
		{
			get;
			set;
		}

		[DataMember]
		public string FullFileName
		{
			get;
			set;
		}

		[DataMember]
		public long FileSize
		{
			get;
			set;
		}
	}
}
