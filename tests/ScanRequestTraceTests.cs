/*
 * Captures the rows that a request's Trace writes and checks their order, indentation and count.
 * TraceRows attaches a RowListener around a single Trace call. The collection stops these tests
 * from running in parallel with other tests.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System.Collections.Generic;
using System.Diagnostics;
using Xunit;

namespace De.Lantavo.Scanner.Tests
{
	/// <summary>
	/// Trace.Listeners is process-wide, so tests that listen run alone.
	/// </summary>
	[CollectionDefinition("Trace listeners", DisableParallelization = true)]
	public class TraceListenersCollection
	{
	}

	[Collection("Trace listeners")]
	public class ScanRequestTraceTests
	{
		/// <summary>
		/// Keeps each traced message as one row; the "source Information: 0 : " header goes through Write and is dropped.
		/// </summary>
		private class RowListener : TraceListener
		{
			/// <summary>
			/// Public so that TraceRows can return the captured rows after the listener is removed.
			/// </summary>
			public readonly List<string> Rows = new List<string>();

			public override void Write(string message)
			{
			}

			public override void WriteLine(string message)
			{
				this.Rows.Add(message);
			}
		}

		private static List<string> TraceRows(LantavoColorMode colorMode)
		{
			LantavoScanSetting setting = ScanRequestTests.MonochromeSetting();
			setting.ColorMode = colorMode;
			LantavoScanRequest request = new LantavoScanRequest(setting, false, 0, LantavoDocumentFormatType.Tiff, LantavoScanSpeed.Slow);
			RowListener listener = new RowListener();
			// Only this call's rows are wanted, so the listener is attached just before Trace.
			Trace.Listeners.Add(listener);
			try
			{
				request.Trace("> ", "  ");
			}
			finally
			{
				// The finally block removes the listener even if Trace throws; a leftover listener
				// in the process-wide list would collect rows from later traces.
				Trace.Listeners.Remove(listener);
			}
			return listener.Rows;
		}

		[Fact]
		public void MonochromeTraceNestsTheScannerSetting()
		{
			List<string> rows = TraceRows(LantavoColorMode.Monochrome);

			Assert.All(rows, row => Assert.StartsWith("> ", row));
			// Expected layout: row 0 is the header, row 1 is ScanSize, and row 12 is Margins. Rows
			// 16 to 19 are the nested scanner block with the extra "  " indent, rows 20 and 21 are
			// format and speed, and row 22 is the closing row.
			Assert.Equal("> *** De.Lantavo.Scanner.LantavoScanRequest ***", rows[0]);
			Assert.Equal("> ScanSize = 210 x 297", rows[1]);
			Assert.Equal("> Margins = 5, 0, 0, 7", rows[12]);
			Assert.Equal(">   *** De.Lantavo.Scanner.LantavoScannerSetting ***", rows[16]);
			Assert.Equal(">   DocumentFormatType = Jpeg", rows[17]);
			Assert.Equal(">   SlowMode = True", rows[18]);
			// The closing row has as many stars as its header has characters: "***
			// De.Lantavo.Scanner.LantavoScannerSetting ***" is 48 long, and the request header is
			// 45.
			Assert.Equal(">   " + new string('*', 48), rows[19]);
			Assert.Equal("> DocumentFormatType = Tiff", rows[20]);
			Assert.Equal("> ScanSpeed = Slow", rows[21]);
			Assert.Equal("> " + new string('*', 45), rows[22]);
			Assert.Equal(23, rows.Count);
		}

		[Fact]
		public void ColorTraceHasNoNestedRows()
		{
			List<string> rows = TraceRows(LantavoColorMode.Color);

			// 19 is 23 minus the four nested rows 16 to 19.
			Assert.Equal(19, rows.Count);
			Assert.DoesNotContain(rows, row => row.StartsWith(">   "));
		}
	}
}
