/*
 * Serializes a frmnj notification inside an optional wrapping element. It writes SubscriptionId,
 * PreviousWatermark, an optional MoreEvents flag, and then the events held in two parallel arrays.
 * mqqgj holds the event objects and wzyck the kind of each. The kind picks both the element name
 * and the serializer: hrmnn for copied and moved events, vvgpy for created, deleted, free/busy
 * changed and new mail, hlrbj for modified, and cvnvx for status events. Events are written in
 * array order.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

namespace alvodor
{
	internal class lhhcl : nchqh<frmnj>
	{
		private alvodor.hlrbj modifiedEventSerializer;
		private alvodor.hrmnn movedCopiedEventSerializer;
		private alvodor.vvgpy objectEventSerializer;
		private alvodor.cvnvx statusEventSerializer;

		public static alvodor.lhhcl gvjrb(
			string elementName,
			string namespaceUri)
		{
			alvodor.lhhcl serializer = cilai.uohqr<alvodor.lhhcl>(namespaceUri + "/" + elementName);
			if (serializer == null)
			{
				serializer = new alvodor.lhhcl(elementName,
					namespaceUri);
				cilai.mmgtf(serializer);
			}
			return serializer;
		}

		public lhhcl(
			string elementName,
			string namespaceUri) :
			base(elementName,
				namespaceUri)
		{
		}

		public override void jsriw(
			System.Xml.XmlWriter writer,
			frmnj value)
		{
			if (this.uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(this.tjnea),
					this.uhbjz,
					this.tjnea);
			alvodor.nvzew.ahnxp(
				writer,
				value.cfqgp,
				"SubscriptionId",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				alvodor.bitfo.rnoyk);
			alvodor.nvzew.ahnxp(
				writer,
				value.btgvd,
				"PreviousWatermark",
				"http://schemas.microsoft.com/exchange/services/2006/types",
				alvodor.bitfo.rnoyk);
			// tjbyi is the presence flag for zjwpv; when it is false, no MoreEvents element is
			// written.
			if (value.tjbyi)
				alvodor.nvzew.faipr(
					writer,
					value.zjwpv,
					"MoreEvents",
					"http://schemas.microsoft.com/exchange/services/2006/types",
					alvodor.bitfo.rnoyk);
			// A null mqqgj skips the event section entirely, and wzyck is then never read.
			if (value.mqqgj != null)
			{
				// The two arrays must pair up by index. For example, three events with two kinds
				// throws here, after SubscriptionId and PreviousWatermark have already gone to the
				// writer, so the output is left partly written.
				if (value.mqqgj.Length != value.wzyck.Length)
				{
					throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
				}
				for (int i = 0; i < value.mqqgj.Length; i++)
				{
					// There is no default branch. A kind matching none of the cases writes nothing
					// for that index, and the loop moves on.
					switch (value.wzyck[i])
					{
						case alvodor.ezamx.xroep:
							// The is check accepts iqlol and its subclasses, unlike the exact
							// GetType comparisons in other serializers. A null entry fails the
							// check and throws.
							if (!(value.mqqgj[i] is alvodor.iqlol))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.movedCopiedEventSerializer = alvodor.hrmnn.svokg("CopiedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.movedCopiedEventSerializer.jsriw(
								writer,
								(alvodor.iqlol)value.mqqgj[i]);
							break;
						case alvodor.ezamx.qxeve:
							if (!(value.mqqgj[i] is alvodor.yabmw))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							// The four object event kinds share vvgpy and differ only in element
							// name, so each name is requested from the factory under its own key.
							this.objectEventSerializer = alvodor.vvgpy.cppww("CreatedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.objectEventSerializer.jsriw(
								writer,
								(alvodor.yabmw)value.mqqgj[i]);
							break;
						case alvodor.ezamx.nyrvp:
							if (!(value.mqqgj[i] is alvodor.yabmw))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.objectEventSerializer = alvodor.vvgpy.cppww("DeletedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.objectEventSerializer.jsriw(
								writer,
								(alvodor.yabmw)value.mqqgj[i]);
							break;
						case alvodor.ezamx.fsuel:
							if (!(value.mqqgj[i] is alvodor.yabmw))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.objectEventSerializer = alvodor.vvgpy.cppww("FreeBusyChangedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.objectEventSerializer.jsriw(
								writer,
								(alvodor.yabmw)value.mqqgj[i]);
							break;
						case alvodor.ezamx.qicmy:
							if (!(value.mqqgj[i] is alvodor.ulwdv))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.modifiedEventSerializer = alvodor.hlrbj.imbxu("ModifiedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.modifiedEventSerializer.jsriw(
								writer,
								(alvodor.ulwdv)value.mqqgj[i]);
							break;
						case alvodor.ezamx.aadhe:
							if (!(value.mqqgj[i] is alvodor.iqlol))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.movedCopiedEventSerializer = alvodor.hrmnn.svokg("MovedEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.movedCopiedEventSerializer.jsriw(
								writer,
								(alvodor.iqlol)value.mqqgj[i]);
							break;
						case alvodor.ezamx.ncyay:
							if (!(value.mqqgj[i] is alvodor.yabmw))
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.objectEventSerializer = alvodor.vvgpy.cppww("NewMailEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.objectEventSerializer.jsriw(
								writer,
								(alvodor.yabmw)value.mqqgj[i]);
							break;
						case alvodor.ezamx.djrhw:
							// Only null is rejected here. The entry is passed to cvnvx without a
							// cast, so the array's element type must already convert to snloc.
							if (value.mqqgj[i] == null)
							{
								throw new System.InvalidOperationException("Element name does not match its type.");
							}
							this.statusEventSerializer = alvodor.cvnvx.mbhyg("StatusEvent", "http://schemas.microsoft.com/exchange/services/2006/types");
							this.statusEventSerializer.jsriw(
								writer,
								value.mqqgj[i]);
							break;
					}
				}
			}
			if (this.uhbjz != null)
				writer.WriteEndElement();
		}
	}
}
