/*
 * Extends tjsou with an IsReady flag.
 */
namespace velmetor
{
	internal interface IReadinessSource : tjsou
	{
		bool IsReady { get; }
	}
}
