/*
 * Checks CopyFrom on a scanner setting: both values are copied, and a null source throws with
 * ParamName "sourceSetting" while leaving the target unchanged.
 */
using De.Lantavo.Common;
using System;
using Xunit;

namespace De.Lantavo.Scanner.Tests
{
	public class ScannerSettingTests
	{
		[Fact]
		public void CopyFromCopiesBothValues()
		{
			LantavoScannerSetting setting = new LantavoScannerSetting();

			// Jpeg and true differ from the new target's zero and false values, so each copied
			// value can be seen.
			setting.CopyFrom(new LantavoScannerSetting { DocumentFormatType = LantavoDocumentFormatType.Jpeg, SlowMode = true });

			Assert.Equal(LantavoDocumentFormatType.Jpeg, setting.DocumentFormatType);
			Assert.True(setting.SlowMode);
		}

		[Fact]
		public void CopyFromNullThrowsAndLeavesTheTarget()
		{
			// The target starts with non-default values, so any partial reset before the throw
			// would show.
			LantavoScannerSetting setting = new LantavoScannerSetting { DocumentFormatType = LantavoDocumentFormatType.Jpeg, SlowMode = true };

			ArgumentNullException exception = Assert.Throws<ArgumentNullException>(() => setting.CopyFrom(null));

			Assert.Equal("sourceSetting", exception.ParamName);
			Assert.Equal(LantavoDocumentFormatType.Jpeg, setting.DocumentFormatType);
			Assert.True(setting.SlowMode);
		}
	}
}
