/*
 * Writes a coxou change as XML, with the shared change-description content first through
 * ItemChangeDescriptionSerializer and then one item element. That item element is picked by the
 * exact runtime type of icwnf from eleven candidate types. The description serializer is fetched
 * once in the constructor and kept, while each item serializer is fetched from its factory on
 * every write and stored in its field. That field therefore holds whichever one was used last. A
 * wrapping element surrounds both parts only when zimpc is non-null.
 */
namespace Rebex.Ews30
{
	using System.Xml;
	using System.Xml.Serialization;
	
	
	internal class AppendToItemFieldSerializer : Rebex.Ews30.sqdeb<Rebex.Ews30.coxou>
	{
		
		/// <summary>
		/// Requested in the constructor with a null local name, so its Get key is the namespace
		/// followed by a lone slash.
		/// </summary>
		private Rebex.Ews30.ItemChangeDescriptionSerializer itemChangeDescriptionSerializer;
		
		private Rebex.Ews30.frmye taskSerializer;
		
		private Rebex.Ews30.ueduw postItemSerializer;
		
		private Rebex.Ews30.elxgq itemSerializer;
		
		private Rebex.Ews30.teibs meetingCancellationSerializer;
		
		private Rebex.Ews30.jpyox messageSerializer;
		
		private Rebex.Ews30.nvtjf calendarItemSerializer;
		
		private Rebex.Ews30.wrroz contactSerializer;
		
		private Rebex.Ews30.htqhl distributionListSerializer;
		
		private Rebex.Ews30.eipfk meetingMessageSerializer;
		
		private Rebex.Ews30.ldjzd meetingRequestSerializer;
		
		private Rebex.Ews30.rnjxc meetingResponseSerializer;
		
		public static AppendToItemFieldSerializer Get(string localName, string xmlNamespace)
		{
			// Uses the same key scheme as the sibling serializers; for example,
			// Get("AppendToItemField", namespace) looks up the namespace followed by
			// "/AppendToItemField".
			var key = xmlNamespace + "/" + localName;
			var obj = Rebex.Ews30.zisuh.wrqqn<AppendToItemFieldSerializer>(key);
			if (obj == null)
			{
				obj = new AppendToItemFieldSerializer(localName, xmlNamespace);
				Rebex.Ews30.zisuh.gbcdu(obj);
			}

			return obj;
		}

		public AppendToItemFieldSerializer(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
			// Fetched once here rather than on every write, unlike the item serializers chosen
			// below.
			this.itemChangeDescriptionSerializer = Rebex.Ews30.ItemChangeDescriptionSerializer.Get(null, xmlNamespace);
		}

		public override void mrrhq(XmlWriter writer, Rebex.Ews30.coxou source)
		{
			if (this.zimpc != null)
			{
				writer.WriteStartElement(Rebex.Ews30.xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
			}

			// The same source object supplies the description part, and it is written before the
			// item element, so it always precedes it inside the wrapper.
			itemChangeDescriptionSerializer.mrrhq(writer, source);
			// A null icwnf leaves only the description content in the output.
			if (source.icwnf != null)
			{
				// These are separate ifs, but exact GetType equality lets at most one of them
				// match. An icwnf whose type is a subclass of a listed type, or is not listed,
				// writes no item element.
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.oaeqb))
				{
					taskSerializer = Rebex.Ews30.frmye.utxxt("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
					taskSerializer.mrrhq(writer, ((Rebex.Ews30.oaeqb)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.wdzal))
				{
					postItemSerializer = Rebex.Ews30.ueduw.fliws("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					postItemSerializer.mrrhq(writer, ((Rebex.Ews30.wdzal)(source.icwnf)));
				}
				// Unlike the other branches, icwnf is passed here without a cast, because its
				// declared type already fits the parameter of elxgq's mrrhq.
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.urqow))
				{
					itemSerializer = Rebex.Ews30.elxgq.ipswf("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
					itemSerializer.mrrhq(writer, source.icwnf);
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.gxgzt))
				{
					meetingCancellationSerializer = Rebex.Ews30.teibs.eyhqf("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingCancellationSerializer.mrrhq(writer, ((Rebex.Ews30.gxgzt)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.rashe))
				{
					messageSerializer = Rebex.Ews30.jpyox.ylsow("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
					messageSerializer.mrrhq(writer, ((Rebex.Ews30.rashe)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.dybqz))
				{
					calendarItemSerializer = Rebex.Ews30.nvtjf.iawni("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
					calendarItemSerializer.mrrhq(writer, ((Rebex.Ews30.dybqz)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.efkpy))
				{
					contactSerializer = Rebex.Ews30.wrroz.pnarl("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
					contactSerializer.mrrhq(writer, ((Rebex.Ews30.efkpy)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.seond))
				{
					distributionListSerializer = Rebex.Ews30.htqhl.eabkk("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
					distributionListSerializer.mrrhq(writer, ((Rebex.Ews30.seond)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.irumf))
				{
					meetingMessageSerializer = Rebex.Ews30.eipfk.cenfx("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingMessageSerializer.mrrhq(writer, ((Rebex.Ews30.irumf)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.vqcec))
				{
					meetingRequestSerializer = Rebex.Ews30.ldjzd.azecv("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingRequestSerializer.mrrhq(writer, ((Rebex.Ews30.vqcec)(source.icwnf)));
				}
				if (source.icwnf.GetType() == typeof(Rebex.Ews30.msecg))
				{
					meetingResponseSerializer = Rebex.Ews30.rnjxc.xyonx("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
					meetingResponseSerializer.mrrhq(writer, ((Rebex.Ews30.msecg)(source.icwnf)));
				}
			}

			// Closes the wrapper under the same condition that opened it, after the description
			// and item parts.
			if (this.zimpc != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
