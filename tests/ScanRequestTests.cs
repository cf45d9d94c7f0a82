/*
 * Checks how a scan request takes its values from a setting and how it round-trips through
 * DataContract XML. MonochromeSetting builds the shared fixture, which the trace tests also reuse.
 * Each test either changes that fixture or passes it on.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Xunit;

namespace De.Lantavo.Scanner.Tests
{
	public class ScanRequestTests
	{
		/// <summary>
		/// This is internal so that ScanRequestTraceTests can reuse it. Left 5 and Bottom 7 print
		/// as "5, 0, 0, 7" in Left, Top, Right, Bottom order.
		/// </summary>
		internal static LantavoScanSetting MonochromeSetting()
		{
			LantavoScanSetting setting = new LantavoScanSetting();
			setting.ScanSize.Width = 210;
			setting.ScanSize.Height = 297;
			setting.Margins.Left = 5;
			setting.Margins.Bottom = 7;
			setting.ScanMode = LantavoCutMode.Unattended;
			setting.ColorMode = LantavoColorMode.Monochrome;
			// Jpeg here differs from the request's Tiff argument, so the asserts can tell which
			// format they read.
			setting.ScannerSettingMonochrome = new LantavoScannerSetting { DocumentFormatType = LantavoDocumentFormatType.Jpeg, SlowMode = true };
			return setting;
		}

		[Fact]
		public void RequestIsMadeFromACopyOfTheSetting()
		{
			LantavoScanSetting setting = MonochromeSetting();
			LantavoScanRequest request = new LantavoScanRequest(setting, false, 0, LantavoDocumentFormatType.Tiff, LantavoScanSpeed.Slow);
			setting.ScanSize.Width = 1;
			setting.Margins.Left = 1;

			Assert.Equal("210 x 297", request.ScanSize.ToString());
			Assert.Equal("5, 0, 0, 7", request.Margins.ToString());
			Assert.True(request.EnsureScanLength);
			Assert.Same(setting.ScannerSettingMonochrome, request.ScannerSpecific);
			// Format and speed come from the constructor arguments, not from the scanner setting's
			// Jpeg.
			Assert.Equal(LantavoDocumentFormatType.Tiff, request.DocumentFormatType);
			Assert.Equal(LantavoScanSpeed.Slow, request.ScanSpeed);
		}

		[Fact]
		public void AttendedColorRequestNeitherEnsuresLengthNorCarriesScannerSetting()
		{
			LantavoScanSetting setting = MonochromeSetting();
			// Mode and colour change together, so this test does not show which of the two clears
			// EnsureScanLength or ScannerSpecific.
			setting.ScanMode = LantavoCutMode.Attended;
			setting.ColorMode = LantavoColorMode.Color;
			LantavoScanRequest request = new LantavoScanRequest(setting, false, 0, LantavoDocumentFormatType.Jpeg, LantavoScanSpeed.Fast);

			Assert.False(request.EnsureScanLength);
			Assert.Null(request.ScannerSpecific);
		}

		[Fact]
		public void NullSettingThrowsWithItsName()
		{
			ArgumentNullException exception = Assert.Throws<ArgumentNullException>(() => new LantavoScanRequest(null, false, 0, LantavoDocumentFormatType.Jpeg, LantavoScanSpeed.Fast));

			Assert.Equal("scanSetting", exception.ParamName);
		}

		[Fact]
		public void MonochromeRequestRoundTripsAsXml()
		{
			// Jpeg and Fast are non-zero values, so a member dropped from the XML would not pass
			// by matching its default.
			LantavoScanRequest request = new LantavoScanRequest(MonochromeSetting(), false, 0, LantavoDocumentFormatType.Jpeg, LantavoScanSpeed.Fast);
			DataContractSerializer serializer = new DataContractSerializer(typeof(LantavoScanRequest));
			MemoryStream stream = new MemoryStream();
			serializer.WriteObject(stream, request);
			// Rewinds the stream so that ReadObject starts at the XML just written.
			stream.Position = 0;

			LantavoScanRequest read = (LantavoScanRequest)serializer.ReadObject(stream);

			Assert.Equal("210 x 297", read.ScanSize.ToString());
			Assert.Equal("5, 0, 0, 7", read.Margins.ToString());
			Assert.Equal(LantavoColorMode.Monochrome, read.ColorMode);
			Assert.Equal(LantavoDocumentFormatType.Jpeg, read.DocumentFormatType);
			// The abstract-typed member comes back as the concrete type with both of its values.
			LantavoScannerSetting scannerSetting = Assert.IsType<LantavoScannerSetting>(read.ScannerSpecific);
			Assert.True(scannerSetting.SlowMode);
			Assert.Equal(LantavoDocumentFormatType.Jpeg, scannerSetting.DocumentFormatType);
		}

		[Fact]
		public void RequestReadWithoutMembersKeepsZeroValues()
		{
			// An empty element in the request's data contract namespace, with no members present.
			string xml = "<LantavoScanRequest xmlns=\"http://schemas.datacontract.org/2004/07/De.Lantavo.Scanner\" />";
			DataContractSerializer serializer = new DataContractSerializer(typeof(LantavoScanRequest));

			LantavoScanRequest read = (LantavoScanRequest)serializer.ReadObject(XmlReader.Create(new StringReader(xml)));

			// DataContractSerializer does not run constructors, so fields stay at zero or null:
			// resolution 0, Tiff and Slow as the 0 values, and ScanSize null rather than an empty
			// size.
			Assert.Equal(0, read.OutputResolution);
			Assert.Equal(LantavoDocumentFormatType.Tiff, read.DocumentFormatType);
			Assert.Equal(LantavoScanSpeed.Slow, read.ScanSpeed);
			Assert.Null(read.ScanSize);
		}
	}
}
