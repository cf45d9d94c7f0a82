using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// No reference tracking, so a request writes it as a plain nested value.
	/// </summary>
	[DataContract]
	public class LantavoMillimeterSize
	{
		[DataMember]
		public double Width
		{
			get;
			set;
		}

		[DataMember]
		public double Height
		{
			get;
			set;
		}

		/// <summary>
		/// Copies the values into this instance. A null source throws before either value is copied.
		/// </summary>
		public void UpdateFrom(LantavoMillimeterSize sourceSize)
		{
			if (sourceSize == null)
			{
				throw new ArgumentNullException(LantavoNewToolsPortable.GetMemberName(() => sourceSize));
			}

			this.Width = sourceSize.Width;
			this.Height = sourceSize.Height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} x {1}", this.Width, this.Height);
		}
	}
}
