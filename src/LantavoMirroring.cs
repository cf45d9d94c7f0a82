/*
 * Names mirroring choices; None has the value 0, so unset settings have None.
 */
namespace De.Lantavo.Common.Model
{
	public enum LantavoMirroring
	{
		None
	}
}
