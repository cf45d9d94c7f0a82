/*
 * Names the two cut modes that a scan setting's ScanMode takes.
 */
namespace De.Lantavo.Common.Model
{
	public enum LantavoCutMode
	{
		Attended,
		Unattended
	}
}
