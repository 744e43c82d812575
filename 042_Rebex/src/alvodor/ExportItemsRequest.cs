using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a request that carries a list of item identifiers.
    /// </summary>
	internal class ExportItemsRequest : nchqh<nhngg>
	{
		/// <summary>
		/// This field is reassigned per id and keeps no state between calls.
		/// </summary>
		private ibnmu baseSerializer;
		private iiudt itemIdSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="ExportItemsRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static ExportItemsRequest GetInstance(string elementName, string namespaceUri)
        {
            ExportItemsRequest instance = cilai.uohqr<ExportItemsRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new ExportItemsRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="ExportItemsRequest"/>.
		/// </summary>
		public ExportItemsRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, nhngg request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// A null list omits ItemIds; an empty list writes an empty wrapper.
			if (request.xlxxr != null)
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// The list is typed to a single id type, so every entry is written without a type
				// check.
				foreach (ioliu value in request.xlxxr)
				{
					this.itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemIdSerializer.jsriw(writer, value);
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
