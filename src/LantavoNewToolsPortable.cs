using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace De.Lantavo.Common
{
	public static class LantavoNewToolsPortable
	{
		/// <summary>
		/// Gives the name of the member that the lambda reads: "ScanSize" for () => this.ScanSize,
		/// "scanSetting" for a captured variable () => scanSetting.
		/// </summary>
		public static string GetMemberName<T>(Expression<Func<T>> memberExpression)
		{
			return ((MemberExpression)memberExpression.Body).Member.Name;
		}

		public static void Raise(PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs e)
		{
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
}
