/*
 * Wraps one EntryAttributes record as a response payload of kind eykpj, built from given
 * attributes or parsed from a reader, and writes it unchanged.
 */
namespace grcdc
{
	internal class AttributesPayload : ResponsePayload
	{
		private readonly EntryAttributes attributes;

		public override void Write(zrlhz writer)
		{
			attributes.Write(writer);
		}

		public AttributesPayload(EntryAttributes attributes)
			: base(jsahf.eykpj)
		{
			this.attributes = attributes;
		}

		public AttributesPayload(zrlhz reader, int version)
			: base(jsahf.eykpj)
		{
			attributes = new EntryAttributes(reader, version);
		}
	}
}
