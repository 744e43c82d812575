/*
 * Abstract base that passes both constructor arguments to its base; subclasses must implement
 * GetResult.
 */
namespace MailProtocol
{
	internal abstract class HandlerBase : czouj
	{
		public HandlerBase(qxumv primary, hnoog secondary)
			: base(primary, secondary)
		{
		}

		public abstract isgwq GetResult();
	}
}
