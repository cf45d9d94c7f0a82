/*
 * Adds an output document format and a slow-mode flag to the scanner-specific setting, with a
 * method that copies these two values from another instance and a trace override that prints them.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Scanner
{
	[DataContract(IsReference = true)]
	public class LantavoScannerSetting : LantavoScannerSpecificSetting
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
		/// A null sourceSetting throws ArgumentNullException naming it; only the two members
		/// declared in this class are copied.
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

		/// <summary>
		/// Writes a header, one "name = value" row per member, and an asterisk footer as long as the
		/// header, each row starting with rowStartWith.
		/// </summary>
		public override void Trace(string rowStartWith)
		{
			// The override does not call the base Trace, so only these two members are printed.
			string header = string.Format(CultureInfo.InvariantCulture, "*** {0} ***", this.GetType().ToString());

			LantavoTracer.TraceInfo(rowStartWith + header);

			string rowFormat = rowStartWith + "{0} = {1}";

			LantavoTracer.TraceInfo(rowFormat, LantavoNewToolsPortable.GetMemberName(() => this.DocumentFormatType), this.DocumentFormatType);
			LantavoTracer.TraceInfo(rowFormat, LantavoNewToolsPortable.GetMemberName(() => this.SlowMode), this.SlowMode);

			LantavoTracer.TraceInfo(rowStartWith + new string('*', header.Length));
		}
	}
}
