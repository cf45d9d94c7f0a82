using System.Diagnostics;

namespace De.Lantavo.Common
{
	/// <summary>
	/// Writes information rows through System.Diagnostics.Trace, so every listener a caller adds gets them.
	/// </summary>
	public static class LantavoTracer
	{
		public static void TraceInfo(string message)
		{
			Trace.TraceInformation(message);
		}

		public static void TraceInfo(string format, params object[] args)
		{
			Trace.TraceInformation(format, args);
		}
	}
}
