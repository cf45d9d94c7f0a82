using De.Lantavo.Common;
using System;
using System.Runtime.Serialization;

namespace De.Lantavo.Scanner
{
	[DataContract(IsReference = true)]
	public class LantavoScannerSetting
	{
		[DataMember]
		public LantavoDocumentFormatType DocumentFormatType
		{
			get;
			set;
		}

		[DataMember]
		public bool SlowMode
		{
			get;
			set;
		}

		/// <summary>
		/// A null source throws before either value is copied, so the target is never left
		/// half-updated.
		/// </summary>
		public void CopyFrom(LantavoScannerSetting sourceSetting)
		{
			if (sourceSetting == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => sourceSetting));
			}

			this.DocumentFormatType = sourceSetting.DocumentFormatType;
			this.SlowMode = sourceSetting.SlowMode;
		}
	}
}
