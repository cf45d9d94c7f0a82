/*
 * Names the two colour modes a scan setting can ask for.
 */
namespace De.Lantavo.Common.Model
{
	public enum LantavoColorMode
	{
		Color,
		Monochrome
	}
}
