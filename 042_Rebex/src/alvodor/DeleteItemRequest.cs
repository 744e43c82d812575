/*
 * Serializes a DeleteItem request: an optional wrapper, the shared request fields, and a
 * DeleteType value that is always written. Three optional settings follow, each gated by its own
 * flag, and then an ItemIds list whose entries go by exact runtime type to four identifier
 * serializers. Instances are cached by namespace and element name and reused across requests.
 */
using System.Xml;
namespace alvodor
{
    /// <summary>
    /// Writes the body of a DeleteItem request.
    /// </summary>
	internal class DeleteItemRequest : nchqh<iskjc>
	{
		/// <summary>
		/// Only this field is set by the constructor; the four identifier serializer fields are
		/// filled from their factories inside the ItemIds loop and keep the last one used.
		/// </summary>
		private ibnmu baseSerializer;
		private tviaf occurrenceItemIdSerializer;
		private iiudt itemIdSerializer;
		private zriba recurringMasterItemIdSerializer;
		private lnkee recurringMasterItemIdRangesSerializer;

		/// <summary>
		/// Returns the cached instance of the <see cref="DeleteItemRequest"></see> class for the given element, creating it when missing.
		/// </summary>
        public static DeleteItemRequest GetInstance(string elementName, string namespaceUri)
        {
            DeleteItemRequest instance = cilai.uohqr<DeleteItemRequest>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new DeleteItemRequest(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }


		/// <summary>
		/// Initializes a new instance of <see cref="DeleteItemRequest"/>.
		/// </summary>
		public DeleteItemRequest(string elementName, string namespaceUri) : base(elementName, namespaceUri)
		{
			this.baseSerializer = ibnmu.oeqkj(null, namespaceUri);
		}
		
		/// <summary>
		/// Writes the request element to the XML writer.
		/// </summary>
		public override void jsriw(XmlWriter writer, iskjc request)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
			this.baseSerializer.gryin(writer, request);
			// DeleteType has no flag and is written on every call, while the next three elements
			// appear only when their boolean companions are true, whatever the value fields hold.
			nvzew.cnbca(writer, request.ggsdg, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			if (request.iioks)
			{
				nvzew.cnbca(writer, request.ucqxh, "SendMeetingCancellations", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.xdttc)
			{
				nvzew.cnbca(writer, request.fbtmp, "AffectedTaskOccurrences", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.bjwcn)
			{
				// SuppressReadReceipts goes through nvzew.faipr instead of the nvzew.cnbca used
				// for the other settings, with the same trailing bitfo.uspwn argument.
				nvzew.faipr(writer, request.ahgfm, "SuppressReadReceipts", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.uspwn);
			}
			if (request.qctka != null)
			{
				// The ItemIds wrapper is written whenever the list is non-null, even if it is
				// empty. Entries whose exact type matches none of the four checks are dropped from
				// the output.
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (zzmzq value in request.qctka)
				{
					if (value.GetType() == typeof(wvfed))
					{
						this.occurrenceItemIdSerializer = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.occurrenceItemIdSerializer.jsriw(writer, (wvfed)value);
					}
					if (value.GetType() == typeof(ioliu))
					{
						this.itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.itemIdSerializer.jsriw(writer, (ioliu)value);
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
				}
				writer.WriteEndElement();
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
