/*
 * Setting with an explicit default: Default (0), Disabled or Enabled.
 */
namespace velmetor
{
	internal enum TriState
	{
		Default = 0,
		Disabled = 1,
		Enabled = 2
	}
}
