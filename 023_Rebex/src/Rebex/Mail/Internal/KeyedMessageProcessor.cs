/*
 * Abstract keyed processor that passes key and settings to its base and requires subclasses to
 * create a processing context.
 */
namespace Rebex.Mail.Internal
{
	internal abstract class KeyedMessageProcessor : KeyedProcessor
	{
		public abstract ProcessingContext CreateContext();

		public KeyedMessageProcessor(KeySource key, ProcessorSettings settings) : base(key, settings)
		{
		}
	}
}
