namespace De.Lantavo.Common.Model
{
	/// <summary>
	/// Fast is not 0: a deserialized request that lacks the member gets 0, which is Slow.
	/// </summary>
	public enum LantavoScanSpeed
	{
		Slow,
		Fast
	}
}
