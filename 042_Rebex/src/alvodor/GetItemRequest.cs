/*
 * Serializes a GetItem request: an optional wrapper, the shared request fields, an optional
 * ItemShape, then an ItemIds list whose entries are written by the serializer matching their exact
 * runtime type. The class is reached through its per-namespace-and-element cache, so one instance
 * and its serializer fields serve every write with that key.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a GetItem request.
    /// </summary>
	internal class GetItemRequest : nchqh<bhrck>
	{
		private ibnmu baseSerializer;
		/// <summary>
		/// Assigned only when the request carries a shape; otherwise it keeps whatever value an
		/// earlier call left.
		/// </summary>
		private bbvpn itemShapeSerializer;
		private tviaf occurrenceItemIdSerializer;
		private zriba recurringMasterItemIdSerializer;
		private lnkee recurringMasterItemIdRangesSerializer;
		private iiudt itemIdSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="GetItemRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static GetItemRequest GetInstance(string elementName, string namespaceUri)
        {
            GetItemRequest instance = cilai.uohqr<GetItemRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new GetItemRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="GetItemRequest"/>.
		/// </summary>
		public GetItemRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, bhrck request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// Because of this code order, ItemShape comes before ItemIds in the output.
			if (request.jmcoy != null)
			{
				this.itemShapeSerializer = bbvpn.bivhc("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemShapeSerializer.jsriw(writer, request.jmcoy);
			}
			if (request.qsupm != null)
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// There are four exact-type checks: occurrence id, recurring master id, recurring
				// master id ranges and plain item id. Each entry matches at most one, so a list of
				// three ItemId entries and one OccurrenceItemId entry produces four child elements
				// in list order.
				foreach (zzmzq value in request.qsupm)
				{
					if (value.GetType() == typeof(wvfed))
					{
						this.occurrenceItemIdSerializer = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdSerializer.jsriw(writer, (wvfed)value);
					}
					if (value.GetType() == typeof(xidxz))
					{
						this.recurringMasterItemIdSerializer = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdSerializer.jsriw(writer, (xidxz)value);
					}
					if (value.GetType() == typeof(jokjl))
					{
						this.recurringMasterItemIdRangesSerializer = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.recurringMasterItemIdRangesSerializer.jsriw(writer, (jokjl)value);
					}
					if (value.GetType() == typeof(ioliu))
					{
						this.itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdSerializer.jsriw(writer, (ioliu)value);
					}
				}
				// Closes ItemIds before the optional wrapper end, keeping the nesting balanced.
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
