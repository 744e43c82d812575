/*
 * Declares a wmkpm<gkufj> subclass that holds two private fields and defines no methods.
 */
namespace kdbmv {
	/// <summary>
	/// Reads a RecipientTrackingEventType element from the provided XML stream.
	/// </summary>
	internal class RecipientTrackingEventSerializer : wmkpm<gkufj> {
		private lpvij recipientSerializer;
		private naoidAlias propertySerializerPlaceholder;
	}
}
