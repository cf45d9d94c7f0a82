/*
 * Builds a monochrome A4 setting, makes a request from it, then traces that request and writes it
 * as indented XML to the console. It then merges a filled scanner information into an empty one
 * while a handler prints each change notice. The setting must be complete before the request is
 * built, because the tests show that the request takes its values at construction.
 */
using De.Lantavo.Common;
using De.Lantavo.Common.Model;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml;

namespace De.Lantavo.Scanner.Example
{
	/// <summary>
	/// Traces a monochrome A4 scan request, writes it as DataContract XML and prints the change
	/// notices of scanner information as another instance is merged into it.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			// Without a console listener, the rows that request.Trace writes through
			// System.Diagnostics.Trace would not appear in the output.
			Trace.Listeners.Add(new ConsoleTraceListener());

			LantavoScanSetting scanSetting = new LantavoScanSetting();
			// The sizes are millimetres: 210 x 297 is A4, and the top margin is 10.
			scanSetting.ScanSize.Width = 210;
			scanSetting.ScanSize.Height = 297;
			scanSetting.Margins.Top = 10;
			scanSetting.OutputResolution = 300;
			scanSetting.ScalingFactor = 1;
			scanSetting.ScanMode = LantavoCutMode.Unattended;
			scanSetting.ColorMode = LantavoColorMode.Monochrome;
			// This is set before the request is made; the tests show that a monochrome request
			// carries this same instance as ScannerSpecific.
			scanSetting.ScannerSettingMonochrome = new LantavoScannerSetting { SlowMode = true };

			LantavoScanRequest request = new LantavoScanRequest(scanSetting, false, 0, LantavoDocumentFormatType.Tiff, LantavoScanSpeed.Slow);
			request.Trace("request: ", "  ");

			// Disposing the writer flushes the XML to Console.Out before the blank line below.
			using (XmlWriter writer = XmlWriter.Create(Console.Out, new XmlWriterSettings { Indent = true }))
			{
				new DataContractSerializer(typeof(LantavoScanRequest)).WriteObject(writer, request);
			}
			Console.WriteLine();

			LantavoScannerInformation information = new LantavoScannerInformation();
			// The handler must be attached before Merge, or the notices raised during the merge
			// are not printed.
			information.PropertyChanged += (sender, e) => Console.WriteLine("changed: " + e.PropertyName);
			information.Merge(new LantavoScannerInformation { DisplayName = "Scanner 1", SerialNumber = "SN-0001", MaximumWidth = 914.4 });
		}
	}
}
