using System.Xml;

namespace kpnfc
{
	// MessageContent class

	/// <summary>
	/// Represents a content of the messages.
	/// </summary>
	internal class MessageContent : ffygy
	{

		// factory method

        public static MessageContent Create(string itemid, string kind)
        {
            // try to use cache
            var result = xiilb.ekxey<MessageContent>(kind + "/" + itemid);
            // Keyed as kind + "/" + itemid; only a cache miss builds a new instance, which is then
            // saved for later calls.
            if (result == null)
            {
                // create new and save to cache
                result = new MessageContent(itemid, kind);
                xiilb.vvhyu(result);
            }

            return result;
        }


		// constructor

		public MessageContent(string itemid, string kind)
            : base(itemid, kind)
		{
		}

        // write ext item to xml doc field

        public void WriteXml(XmlWriter writer, akuxv exchange)
		{
			if (jrllx != null)
				writer.WriteStartElement(ozdji.rgbte(fziec), jrllx, fziec);

			// Must test the same condition as the start call, or the writer gets an unmatched end
			// element.
			if (jrllx != null) writer.WriteEndElement();
		}
	}
}
