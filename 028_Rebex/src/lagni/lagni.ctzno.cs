/*
 * Four values, where dkjfk is zero and so is the default.
 */
namespace lagni
{
	internal enum ctzno
	{
		dkjfk,
		fwutq,
		uamgs,
		jovok
	}
}
