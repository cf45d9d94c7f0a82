/*
 * Holds plain scan options with no checks, and a request is built from them. Only the constructor
 * does any work: it creates empty ScanSize and Margins objects so that callers can set their
 * members directly.
 */
namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// What a scan request is made from.
	/// </summary>
	public class LantavoScanSetting
	{
		public LantavoMillimeterSize ScanSize
		{
			get;
			set;
		}

		public bool AutomaticHeight
		{
			get;
			set;
		}

		public bool AutomaticWidth
		{
			get;
			set;
		}

		public LantavoCutMode ScanMode
		{
			get;
			set;
		}

		public LantavoColorMode ColorMode
		{
			get;
			set;
		}

		public double OutputResolution
		{
			get;
			set;
		}

		public double ScalingFactor
		{
			get;
			set;
		}

		public bool DoDeskew
		{
			get;
			set;
		}

		public LantavoMirroring Mirroring
		{
			get;
			set;
		}

		public bool DoInvert
		{
			get;
			set;
		}

		public bool DoDespeckle
		{
			get;
			set;
		}

		public LantavoMillimeterBorder Margins
		{
			get;
			set;
		}

		public string TopLabel
		{
			get;
			set;
		}

		/// <summary>
		/// This is typed as the abstract base. The tests show that the request keeps this same
		/// instance rather than a copy, so later changes to it still show through the request.
		/// </summary>
		public LantavoScannerSpecificSetting ScannerSettingMonochrome
		{
			get;
			set;
		}

		public LantavoScanSetting()
		{
			// Without these two objects, a call such as setting.ScanSize.Width = 210 would throw.
			// TopLabel and ScannerSettingMonochrome stay null until they are set.
			this.ScanSize = new LantavoMillimeterSize();
			this.Margins = new LantavoMillimeterBorder();
		}
	}
}
