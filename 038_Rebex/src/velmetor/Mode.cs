/*
 * Mode choice; Default is 0, so an unset field reads as Default.
 */
namespace velmetor
{
	internal enum Mode
	{
		Default = 0,
		Primary = 1,
		Secondary = 2
	}
}
