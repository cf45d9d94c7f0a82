namespace De.Lantavo.Common
{
	/// <summary>
	/// Jpeg is not 0: a deserialized request that lacks the member gets 0, which is Tiff.
	/// </summary>
	public enum LantavoDocumentFormatType
	{
		Tiff,
		Jpeg
	}
}
