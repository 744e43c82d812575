/*
 * Abstract base that passes context and settings to ProtocolBase; subclasses must implement
 * GetResult.
 */
namespace MailProtocols
{
	internal abstract class ProtocolElement : ProtocolBase
	{
		public abstract ProtocolResult GetResult();

		public ProtocolElement(ProtocolContext context, ProtocolSettings settings) : base(context, settings)
		{
		}
	}
}
