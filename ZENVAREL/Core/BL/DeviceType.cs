/*
 * Device platform codes; services send the integer value, for example Android as 1.
 */
namespace ZENVAREL.Core.BL
{
	public enum DeviceType
	{
		WindowsPhone = 0,
		Android=1,
		iOS=2,
	}
}
