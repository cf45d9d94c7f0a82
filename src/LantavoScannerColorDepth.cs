using System;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// The color depths a scanner offers, combined as flags.
	/// </summary>
	[Flags]
	public enum LantavoScannerColorDepth
	{
		Monochrome = 1,
		Color = 2
	}
}
