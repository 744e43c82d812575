/*
 * Two-value on/off setting where Disabled is 0 and so the default value.
 */
namespace Rebex.Exchange
{
	internal enum TwoStateOption
	{
		Disabled,
		Enabled
	}
}
