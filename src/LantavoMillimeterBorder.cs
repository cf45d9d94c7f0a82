using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// No reference tracking, so a request writes it as a plain nested value.
	/// </summary>
	[DataContract]
	public class LantavoMillimeterBorder
	{
		[DataMember]
		public double Left
		{
			get;
			set;
		}

		[DataMember]
		public double Top
		{
			get;
			set;
		}

		[DataMember]
		public double Right
		{
			get;
			set;
		}

		[DataMember]
		public double Bottom
		{
			get;
			set;
		}

		/// <summary>
		/// Copies the values into this instance. A null source throws before any value is copied.
		/// </summary>
		public void UpdateFrom(LantavoMillimeterBorder sourceBorder)
		{
			if (sourceBorder == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => sourceBorder));
			}

			this.Left = sourceBorder.Left;
			this.Top = sourceBorder.Top;
			this.Right = sourceBorder.Right;
			this.Bottom = sourceBorder.Bottom;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", this.Left, this.Top, this.Right, this.Bottom);
		}
	}
}
