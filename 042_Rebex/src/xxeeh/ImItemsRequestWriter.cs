/*
 * Writes a qvocs as an XML request: an optional wrapper, the gfgof writer's output, then up to
 * three m:-prefixed lists in a fixed order: ContactIds from data.mvjuj, GroupIds from data.ommax
 * and ExtendedProperties from data.tfevi. Each list is written only when its array is not null. Id
 * entries are sent by exact runtime type to one of four id writers, each of which emits a
 * types-namespace element. Extended properties all go through rvtoo. The writer fields are
 * reassigned as entries are written, so each holds only the last writer used for its kind.
 */
using System.Xml;
using xxeeh;
namespace xxeeh
{
	internal class ImItemsRequestWriter : sqdeb<qvocs> 
	{
		private gfgof baseWriter;
		/// <summary>
		/// These fields are set inside mrrhq, not in the constructor; each stays null until an
		/// entry of its kind has been written.
		/// </summary>
		private ltmxb recurringMasterItemIdWriter;
		private euppz recurringMasterItemIdRangesWriter;
		private rnnuv itemIdWriter;
		private dxgpq occurrenceItemIdWriter;
		private rvtoo extendedPropertyWriter;
		public static ImItemsRequestWriter GetOrCreate(string elementName, string xmlNamespace)
		{
			ImItemsRequestWriter result;
			result = zisuh.wrqqn<ImItemsRequestWriter>(xmlNamespace + "/" + elementName);
			if (result == null)
			{
				result = new ImItemsRequestWriter(elementName, xmlNamespace);
				zisuh.gbcdu(result);
			}
			return result;
		}

		public ImItemsRequestWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			baseWriter = gfgof.sjzqy(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter w, qvocs data)
		{
			if (zimpc != null)
				w.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
			baseWriter.vxjfp(w, data);
			if (data.mvjuj != null)
			{
				w.WriteStartElement("m", "ContactIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ypsqv[] contactIds = data.mvjuj;
				// Output follows array order: entries [rollb, fkivq] give ItemId then
				// OccurrenceItemId. An empty array gives an empty ContactIds element.
				for (int i = 0; i < contactIds.Length; i++)
				{
					ypsqv contactId = contactIds[i];
					// Matching uses GetType() == rather than is, so a subclass of rurby, dtbdk,
					// rollb or fkivq matches none of the branches and writes nothing. A null entry
					// throws NullReferenceException here.
					if (contactId.GetType() == typeof(rurby))
					{
						recurringMasterItemIdWriter = ltmxb.ptljf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdWriter.mrrhq(w, (rurby)contactId);
					}
					if (contactId.GetType() == typeof(dtbdk))
					{
						recurringMasterItemIdRangesWriter = euppz.tjckx("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesWriter.mrrhq(w, (dtbdk)contactId);
					}
					if (contactId.GetType() == typeof(rollb))
					{
						itemIdWriter = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdWriter.mrrhq(w, (rollb)contactId);
					}
					if (contactId.GetType() == typeof(fkivq))
					{
						occurrenceItemIdWriter = dxgpq.zjovo("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdWriter.mrrhq(w, (fkivq)contactId);
					}
				}
				w.WriteEndElement();
			}
			if (data.ommax != null)
			{
				w.WriteStartElement("m", "GroupIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				ypsqv[] groupIds = data.ommax;
				for (int i = 0; i < groupIds.Length; i++)
				{
					ypsqv groupId = groupIds[i];
					// The branches are tested in a different order than for ContactIds, but an
					// exact type matches at most one of them, so the output is the same.
					if (groupId.GetType() == typeof(dtbdk))
					{
						recurringMasterItemIdRangesWriter = euppz.tjckx("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdRangesWriter.mrrhq(w, (dtbdk)groupId);
					}
					if (groupId.GetType() == typeof(fkivq))
					{
						occurrenceItemIdWriter = dxgpq.zjovo("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						occurrenceItemIdWriter.mrrhq(w, (fkivq)groupId);
					}
					if (groupId.GetType() == typeof(rurby))
					{
						recurringMasterItemIdWriter = ltmxb.ptljf("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						recurringMasterItemIdWriter.mrrhq(w, (rurby)groupId);
					}
					if (groupId.GetType() == typeof(rollb))
					{
						itemIdWriter = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
						itemIdWriter.mrrhq(w, (rollb)groupId);
					}
				}
				w.WriteEndElement();
			}
			if (data.tfevi != null)
			{
				w.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
				sxplq[] extendedProperties = data.tfevi;
				for (int i = 0; i < extendedProperties.Length; i++)
				{
					sxplq extendedProperty = extendedProperties[i];
					extendedPropertyWriter = rvtoo.qgvfi("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedPropertyWriter.mrrhq(w, extendedProperty);
				}
				w.WriteEndElement();
			}
			if (zimpc != null)
				w.WriteEndElement();
		}
	}
}
