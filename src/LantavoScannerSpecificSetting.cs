using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// A setting of one kind of scanner, carried by a scan request and traced under it.
	/// </summary>
	[DataContract(IsReference = true)]
	public abstract class LantavoScannerSpecificSetting
	{
		public abstract void Trace(string rowStartWith);
	}
}
