/*
 * Reads subscription replies and the notification events they carry. SubscribeResponseSerializer
 * stores one Notification in kfxbi and sends other elements to the common xducc reader.
 * NotificationSerializer reads a notification's id, watermark and more-events flag, and collects
 * its events in two parallel arrays. The event readers form a chain: the Modified and MovedCopied
 * readers pass unknown names to ObjectChangedEventSerializer, which passes them on to
 * BaseNotificationEventSerializer, which reads only Watermark.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class SubscribeResponseSerializer :nsmec<zqrnl>
	 {
		private xducc responseSerializer;
		private NotificationSerializer notificationSerializer;


		public static SubscribeResponseSerializer GetSerializer(string elementName)
		{
			SubscribeResponseSerializer instance = uncxx.nswpx<SubscribeResponseSerializer>(elementName);
			if (instance == null)
			{
				instance = new SubscribeResponseSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public SubscribeResponseSerializer(string elementName) : base(elementName)
		{
			responseSerializer = xducc.otfok(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, zqrnl target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Notification")
					{
						notificationSerializer = NotificationSerializer.GetSerializer("Notification");
						// A later Notification element would overwrite kfxbi, so only the last one
						// in the reply is kept.
						target.kfxbi = notificationSerializer.ylvsb(reader.ReadSubtree());
						rntqx(reader, "Notification");
					}
					else
					{
						this.responseSerializer.gnaiz(reader, target);
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

	/// <summary>
	/// Turns one notification element into a wpbpz. Scalar children fill the subscription id,
	/// previous watermark and more-events flag, and each event child is parsed by the serializer
	/// for its kind.
	/// </summary>
	internal class NotificationSerializer :nsmec<wpbpz>
	 {
		private ModifiedEventSerializer modifiedEventSerializer;
		private MovedCopiedEventSerializer movedCopiedEventSerializer;
		private ObjectChangedEventSerializer objectChangedEventSerializer;
		private BaseNotificationEventSerializer statusEventSerializer;


		public static NotificationSerializer GetSerializer(string elementName)
		{
			NotificationSerializer instance = uncxx.nswpx<NotificationSerializer>(elementName);
			if (instance == null)
			{
				instance = new NotificationSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public NotificationSerializer(string elementName) : base(elementName)
		{
		}

		public override void gnaiz(System.Xml.XmlReader reader, wpbpz target)
		{
			if (kktvj(reader)) iirtp(reader);
			// Both lists start from the target's existing arrays, so reading into an already
			// filled wpbpz appends events rather than replacing them.
			System.Collections.Generic.List<qnfdm> events;
			if (target.vrqch == null)
				events = new System.Collections.Generic.List<qnfdm>();
			else
				events = new System.Collections.Generic.List<qnfdm>(target.vrqch);
			// eventTypes gets one depth value for every event added to events, in the same order.
			// So index i of bcdfd names the kind of the event at index i of vrqch, as long as both
			// arrays started with the same length. For example, CreatedEvent followed by
			// DeletedEvent adds two parsed events and the pair vszbg, nubcy.
			System.Collections.Generic.List<depth> eventTypes;
			if (target.bcdfd == null)
				eventTypes = new System.Collections.Generic.List<depth>();
			else
				eventTypes = new System.Collections.Generic.List<depth>(target.bcdfd);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "SubscriptionId":
							// An empty element has no text node, so the break leaves hmbaw
							// unchanged.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string subscriptionId = reader.Value;
							target.hmbaw = subscriptionId;
							break;
						case "PreviousWatermark":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string previousWatermark = reader.Value;
							target.ulctl = previousWatermark;
							break;
						case "MoreEvents":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string moreEvents = reader.Value;
							// Convert.ToBoolean accepts only true or false in any letter case.
							// MoreEvents text of true gives true, while text such as 1 throws
							// FormatException. omsqf is set only when this parse succeeds.
							target.jyzbw = System.Convert.ToBoolean(moreEvents);
							target.omsqf = true;
							break;
						// MovedEvent and CopiedEvent share MovedCopiedEventSerializer.
						// NewMailEvent, CreatedEvent, DeletedEvent and FreeBusyChangedEvent share
						// ObjectChangedEventSerializer. Each is fetched under its own element
						// name, and the depth value added afterwards is what tells these events
						// apart.
						case "ModifiedEvent":
							modifiedEventSerializer = ModifiedEventSerializer.GetSerializer("ModifiedEvent");
							events.Add(modifiedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "ModifiedEvent");
							eventTypes.Add(depth.dvris);
							break;
						case "MovedEvent":
							movedCopiedEventSerializer = MovedCopiedEventSerializer.GetSerializer("MovedEvent");
							events.Add(movedCopiedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "MovedEvent");
							eventTypes.Add(depth.ruanz);
							break;
						case "NewMailEvent":
							objectChangedEventSerializer = ObjectChangedEventSerializer.GetSerializer("NewMailEvent");
							events.Add(objectChangedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "NewMailEvent");
							eventTypes.Add(depth.xcbal);
							break;
						case "CreatedEvent":
							objectChangedEventSerializer = ObjectChangedEventSerializer.GetSerializer("CreatedEvent");
							events.Add(objectChangedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "CreatedEvent");
							eventTypes.Add(depth.vszbg);
							break;
						case "CopiedEvent":
							movedCopiedEventSerializer = MovedCopiedEventSerializer.GetSerializer("CopiedEvent");
							events.Add(movedCopiedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "CopiedEvent");
							eventTypes.Add(depth.qmhxy);
							break;
						case "DeletedEvent":
							objectChangedEventSerializer = ObjectChangedEventSerializer.GetSerializer("DeletedEvent");
							events.Add(objectChangedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "DeletedEvent");
							eventTypes.Add(depth.nubcy);
							break;
						case "FreeBusyChangedEvent":
							objectChangedEventSerializer = ObjectChangedEventSerializer.GetSerializer("FreeBusyChangedEvent");
							events.Add(objectChangedEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "FreeBusyChangedEvent");
							eventTypes.Add(depth.qhxzq);
							break;
						case "StatusEvent":
							// StatusEvent is read by the base event reader, which picks up only
							// Watermark, so the stored event holds nothing else from the element.
							statusEventSerializer = BaseNotificationEventSerializer.GetSerializer("StatusEvent");
							events.Add(statusEventSerializer.ylvsb(reader.ReadSubtree()));
							rntqx(reader, "StatusEvent");
							eventTypes.Add(depth.rqnij);
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
			// The arrays are replaced only after the loop, so if parsing throws midway, the target
			// keeps its previous vrqch and bcdfd.
			target.vrqch = events.ToArray();
			target.bcdfd = eventTypes.ToArray();
		}
	}


	/// <summary>
	/// Reads the part common to every notification event, the Watermark text, into quzbw. All other
	/// names are ignored, which makes this reader the end of the delegation chain for the other
	/// event readers.
	/// </summary>
	internal class BaseNotificationEventSerializer :nsmec<qnfdm>
	 {

		public static BaseNotificationEventSerializer GetSerializer(string elementName)
		{
			BaseNotificationEventSerializer instance = uncxx.nswpx<BaseNotificationEventSerializer>(elementName);
			if (instance == null)
			{
				instance = new BaseNotificationEventSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public BaseNotificationEventSerializer(string elementName) : base(elementName)
		{
		}

		public override void gnaiz(System.Xml.XmlReader reader, qnfdm target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// An empty Watermark element is skipped, because Read would move past the
					// element instead of onto its text.
					if (reader.LocalName == "Watermark" && !reader.IsEmptyElement)
					{
						reader.Read();
						string watermark = reader.Value;
						target.quzbw = watermark;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}


	/// <summary>
	/// Reads events that refer to an item or folder. It parses the timestamp and the object and
	/// parent ids itself, and hands any other element, such as Watermark, to the base event reader.
	/// </summary>
	internal class ObjectChangedEventSerializer :nsmec<xjlas>
	 {
		private BaseNotificationEventSerializer baseSerializer;
		private oztok itemIdSerializer;
		private qfbhe folderIdSerializer;


		public static ObjectChangedEventSerializer GetSerializer(string elementName)
		{
			ObjectChangedEventSerializer instance = uncxx.nswpx<ObjectChangedEventSerializer>(elementName);
			if (instance == null)
			{
				instance = new ObjectChangedEventSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public ObjectChangedEventSerializer(string elementName) : base(elementName)
		{
			// The base reader is fetched once here with a null name. xjlas must convert to qnfdm
			// for the default branch to compile.
			baseSerializer = BaseNotificationEventSerializer.GetSerializer(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, xjlas target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "TimeStamp":
							if (reader.IsEmptyElement) break;
							reader.Read();
							string timeStamp = reader.Value;
							// Convert.ToDateTime parses using the current culture and turns text
							// that carries a zone offset or a Z suffix into local time, so the
							// stored value may differ from the literal text.
							target.vwoou = System.Convert.ToDateTime(timeStamp);
							break;
						case "ItemId":
							itemIdSerializer = oztok.crvwd("ItemId");
							// ItemId and FolderId both write mmoqe, so the member holds whichever
							// id came last. ParentFolderId goes to the separate lyxka.
							target.mmoqe = itemIdSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "ItemId");
							break;
						case "FolderId":
							folderIdSerializer = qfbhe.oqxjw("FolderId");
							target.mmoqe = folderIdSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "FolderId");
							break;
						case "ParentFolderId":
							// The same qfbhe reader type handles FolderId and ParentFolderId,
							// fetched under the element name actually being read.
							folderIdSerializer = qfbhe.oqxjw("ParentFolderId");
							target.lyxka = folderIdSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "ParentFolderId");
							break;
						default:
							baseSerializer.gnaiz(reader, target);
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}


	/// <summary>
	/// Reads moved and copied events. It parses the old folder or item id and the old parent folder
	/// id, and passes everything else to ObjectChangedEventSerializer, so a TimeStamp or Watermark
	/// inside such an event still reaches the reader that handles it.
	/// </summary>
	internal class MovedCopiedEventSerializer :nsmec<jzhax>
	 {
		private ObjectChangedEventSerializer baseSerializer;
		private qfbhe folderIdSerializer;
		private oztok itemIdSerializer;


		public static MovedCopiedEventSerializer GetSerializer(string elementName)
		{
			MovedCopiedEventSerializer instance = uncxx.nswpx<MovedCopiedEventSerializer>(elementName);
			if (instance == null)
			{
				instance = new MovedCopiedEventSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public MovedCopiedEventSerializer(string elementName) : base(elementName)
		{
			baseSerializer = ObjectChangedEventSerializer.GetSerializer(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, jzhax target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "OldFolderId":
							folderIdSerializer = qfbhe.oqxjw("OldFolderId");
							// OldFolderId and OldItemId both write oipns, so only the last of them
							// is kept. OldParentFolderId goes to lvojj.
							target.oipns = folderIdSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "OldFolderId");
							break;
						case "OldItemId":
							itemIdSerializer = oztok.crvwd("OldItemId");
							target.oipns = itemIdSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "OldItemId");
							break;
						case "OldParentFolderId":
							folderIdSerializer = qfbhe.oqxjw("OldParentFolderId");
							target.lvojj = folderIdSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "OldParentFolderId");
							break;
						default:
							// jzhax is passed as xjlas here, so the new object and parent ids are
							// filled by the object-changed reader on the same target.
							baseSerializer.gnaiz(reader, target);
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}


	/// <summary>
	/// Reads modified events. It parses UnreadCount itself and hands every other element to
	/// ObjectChangedEventSerializer.
	/// </summary>
	internal class ModifiedEventSerializer :nsmec<nvayy>
	 {
		private ObjectChangedEventSerializer baseSerializer;


		public static ModifiedEventSerializer GetSerializer(string elementName)
		{
			ModifiedEventSerializer instance = uncxx.nswpx<ModifiedEventSerializer>(elementName);
			if (instance == null)
			{
				instance = new ModifiedEventSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public ModifiedEventSerializer(string elementName) : base(elementName)
		{
			baseSerializer = ObjectChangedEventSerializer.GetSerializer(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, nvayy target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UnreadCount")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string unreadCount = reader.Value;
							// Convert.ToInt32 turns text such as 12 into 12; it throws
							// FormatException on non-numeric text and OverflowException beyond the
							// int range. uafbm is set only after a successful parse, and an empty
							// UnreadCount leaves both members as they were.
							target.zxjvx = System.Convert.ToInt32(unreadCount);
							target.uafbm = true;
						}
					}
					else
					{
						this.baseSerializer.gnaiz(reader, target);
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
