/*
 * Extension types stored as ushort; Type257 to Type260 follow Type256 (0x100) as 257 to 260.
 */
namespace velmetor
{
	internal enum ExtensionType : ushort
	{
		None = 0,
		Type256 = 0x100,
		Type257,
		Type258,
		Type259,
		Type260
	}
}
