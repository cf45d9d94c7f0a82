/*
 * Checks that scanner information raises PropertyChanged only for values that really change, both
 * through setters and through Merge. Notices attaches a handler and returns the list it fills, so
 * each test reads the recorded names afterwards.
 */
using De.Lantavo.Common.Model;
using System;
using System.Collections.Generic;
using Xunit;

namespace De.Lantavo.Scanner.Tests
{
	public class ScannerInformationTests
	{
		private static List<string> Notices(LantavoScannerInformation information)
		{
			List<string> names = new List<string>();
			// The handler is attached after any object initializer runs, so starting values such
			// as FirmwareVersion "1.0" are not recorded.
			information.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
			return names;
		}

		[Fact]
		public void SetterNotifiesOnlyARealChange()
		{
			LantavoScannerInformation information = new LantavoScannerInformation();
			List<string> names = Notices(information);

			information.DisplayName = "A";
			information.DisplayName = "A";

			Assert.Equal(new[] { "DisplayName" }, names);
		}

		[Fact]
		public void MergeNotifiesEachChangedValueInMemberOrder()
		{
			LantavoScannerInformation information = new LantavoScannerInformation { FirmwareVersion = "1.0" };
			LantavoScannerInformation other = new LantavoScannerInformation
			{
				DisplayName = "A",
				ColorDepths = LantavoScannerColorDepth.Monochrome | LantavoScannerColorDepth.Color,
				FirmwareVersion = "1.0",
				MaximumLength = 3000,
				MaximumWidth = 305,
				IsAdvancedPaperSizeDetectionSystem = true,
				SerialNumber = "S1"
			};
			List<string> names = Notices(information);

			information.Merge(other);
			// A second merge with the same values adds nothing, so each name appears once.
			information.Merge(other);

			Assert.Equal(new[] { "DisplayName", "ColorDepths", "MaximumLength", "MaximumWidth", "IsAdvancedPaperSizeDetectionSystem", "SerialNumber" }, names);
			Assert.Equal(305, information.MaximumWidth);
		}

		[Fact]
		public void MergeOfNullThrowsAndChangesNothing()
		{
			LantavoScannerInformation information = new LantavoScannerInformation { DisplayName = "A" };
			List<string> names = Notices(information);

			Assert.Throws<ArgumentNullException>(() => information.Merge(null));

			Assert.Equal("A", information.DisplayName);
			// No notice and an unchanged DisplayName show that no value was touched before the
			// null check threw.
			Assert.Empty(names);
		}
	}
}
