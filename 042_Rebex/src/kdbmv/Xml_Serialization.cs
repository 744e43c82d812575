/*
 * Builds response objects from XML: each reader class here derives from wmkpm<T> and fills a T in
 * its acrsd override by walking an XmlReader node by node. Readers are obtained through GetReader,
 * which asks kyvmi.pzgoh for one by element name and, when that returns null, builds a new one and
 * hands it to kyvmi.dzxae. Most acrsd overrides share one shape: an optional first step guarded by
 * jxunj, a do/while loop continued by mnarx, a match on LocalName for element or attribute nodes,
 * and delegation of every unmatched node to a shared zhxsz reader that receives the same target
 * object. Repeated children are gathered into a List through ReadSubtree and stored as an array,
 * while nested objects come from other readers' weocm.
 */
namespace kdbmv
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	
	/// <summary>
	/// Fills an fxsgz from a response element; the ResponseMessages children become an array, and
	/// all other element or attribute nodes go to the zhxsz reader.
	/// </summary>
	internal class GetServiceConfigurationResponseReader : wmkpm<fxsgz>
	{
	    /// <summary>
	    /// Handles every node that is not ResponseMessages; it is created once in the constructor
	    /// and reused for each call of acrsd.
	    /// </summary>
	    private zhxsz responseReader;
	    /// <summary>
	    /// Reassigned for each ServiceConfigurationResponseMessageType child, so it only holds the
	    /// last reader that was used.
	    /// </summary>
	    private quviz messageReader;

		/// <exclude />
	    public static GetServiceConfigurationResponseReader GetReader(string elementName)
	    {
	        // Lookup-then-register: the first request for a name builds and registers a reader,
	        // and a later request may return the instance kyvmi holds for that name.
	        GetServiceConfigurationResponseReader reader = kyvmi.pzgoh<GetServiceConfigurationResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new GetServiceConfigurationResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public GetServiceConfigurationResponseReader(string elementName) : base(elementName)
	    {

	        // A null element name is passed here, so the delegate reader is requested without
	        // binding it to a specific element.
	        responseReader = zhxsz.jhuyf(null);
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, fxsgz o)
		{
			// When jxunj reports so, the reader is advanced once before the loop, so the first
			// node examined is not the one the caller left it on.
			if (jxunj(reader))
				yvdwq(reader);

			// A do/while is used, so the current node is examined at least once even if mnarx
			// would report no further nodes.
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResponseMessages")
					{
						// ReadSubtree limits localReader to ResponseMessages and its descendants,
						// so the inner loop cannot run past that element's end.
						XmlReader localReader = reader.ReadSubtree();
						// The 16 is only the starting capacity; the list grows for longer
						// sequences.
						List<avkon> messages = new List<avkon>(16);
						while (biwiw(localReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (localReader.LocalName == "ServiceConfigurationResponseMessageType")
								{
									messageReader = quviz.ucnqr("ServiceConfigurationResponseMessageType");
									// Each matching child is parsed through its own subtree
									// reader, and weocm returns the finished object that is
									// appended in document order.
									messages.Add(messageReader.weocm(localReader.ReadSubtree()));
									fwmup(reader, "ServiceConfigurationResponseMessageType");
								}
							}
							yvdwq(localReader);
						}
						// The field is replaced, not appended to; an empty ResponseMessages gives
						// a zero-length array, while an absent one leaves the field unchanged.
						o.fffxu = messages.ToArray();
					}
					else
					{
						// The target object itself is passed on, so the zhxsz reader must accept
						// an fxsgz; that reader runs its own loop over the same XmlReader, and
						// this loop resumes wherever it stopped.
						responseReader.acrsd(reader, o);
					}
				}
				// The yqwke flag decides whether yvdwq advances the reader before mnarx is asked
				// whether to continue.
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Collects every element node it meets into the XmlElement array on a vexjj, without matching
	/// on names.
	/// </summary>
	internal class XmlElementListReader : wmkpm<vexjj>
	{
	    private oqyzp elementReader;

		/// <exclude />
	    public static XmlElementListReader GetReader(string elementName)
	    {
	        XmlElementListReader reader = kyvmi.pzgoh<XmlElementListReader>(elementName);
	        if (reader == null)
	        {
	            reader = new XmlElementListReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }
		
		/// <exclude />
		public XmlElementListReader(string elementName) : base(elementName)
		{

			// As with the zhxsz delegates, the element reader is requested with a null name.
			elementReader = oqyzp.hyylk(null);
		}
		
		/// <exclude />
		public override void acrsd(XmlReader reader, vexjj o)
		{
			if (jxunj(reader))
				yvdwq(reader);
		
			// array storage
			List<XmlElement> elements;
			// Existing elements are copied first, so repeated calls append: an array of 2 plus 3
			// new elements yields an array of 5.
			if (o.korjp == null)
				elements = new List<XmlElement>(16);
			else
				elements = new List<XmlElement>(o.korjp);

			do
			{
				if (reader.NodeType == XmlNodeType.Element)
				{
					// Every element node is converted by ifzxd, whatever its local name; text and
					// other node types are skipped.
					elements.Add(elementReader.ifzxd(reader));
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));

			// The combined list replaces the stored array, so korjp is non-null after any call,
			// even when no element was read.
			o.korjp = elements.ToArray();
		}
	}

	/// <summary>
	/// Fills an ixhkz: the ItemId children under UpdatedItemIds become an sanba array, and all
	/// other nodes go to the zhxsz reader.
	/// </summary>
	internal class UpdatedItemIdsResponseReader : wmkpm<ixhkz>
	{
	    private zhxsz responseReader;
	    private czfdu itemIdReader;

		/// <exclude />
	    public static UpdatedItemIdsResponseReader GetReader(string elementName)
	    {
	        UpdatedItemIdsResponseReader reader = kyvmi.pzgoh<UpdatedItemIdsResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new UpdatedItemIdsResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public UpdatedItemIdsResponseReader(string elementName) : base(elementName)
	    {

	        responseReader = zhxsz.jhuyf(null);
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, ixhkz o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UpdatedItemIds")
					{
						XmlReader localReader = reader.ReadSubtree();
						List<sanba> itemIds = new List<sanba>(16);
						while (biwiw(localReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (localReader.LocalName == "ItemId")
								{
									// Requesting the czfdu reader by the child's own name keeps
									// the name given to aflis and to fwmup the same; both must
									// change together.
									itemIdReader = czfdu.aflis("ItemId");
									itemIds.Add(itemIdReader.weocm(localReader.ReadSubtree()));
									fwmup(reader, "ItemId");
								}
							}
							yvdwq(localReader);
						}
						// An UpdatedItemIds element with no ItemId children stores an empty array
						// rather than null.
						o.gzkwp = itemIds.ToArray();
					}
					else
					{
						responseReader.acrsd(reader, o);
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}

	/// <summary>
	/// Fills a jdejd: the Reminder children under Reminders are parsed by ReminderReader into an
	/// xhhni array, and all other nodes go to the zhxsz reader.
	/// </summary>
	internal class GetRemindersResponseReader : wmkpm<jdejd>
	{
	    private zhxsz responseReader;
	    private ReminderReader reminderReader;

		/// <exclude />
	    public static GetRemindersResponseReader GetReader(string elementName)
	    {
	        GetRemindersResponseReader reader = kyvmi.pzgoh<GetRemindersResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new GetRemindersResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public GetRemindersResponseReader(string elementName) : base(elementName)
	    {

	        responseReader = zhxsz.jhuyf(null);
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, jdejd o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Reminders")
					{
						XmlReader localReader = reader.ReadSubtree();
						List<xhhni> reminders = new List<xhhni>(16);
						while (biwiw(localReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (localReader.LocalName == "Reminder")
								{
									// Uses the lookup-then-register GetReader, so the reminder
									// reader for the "Reminder" name comes from kyvmi when it is
									// already registered.
									reminderReader = ReminderReader.GetReader("Reminder");
									reminders.Add(reminderReader.weocm(localReader.ReadSubtree()));
									fwmup(reader, "Reminder");
								}
							}
							yvdwq(localReader);
						}
						o.mmasb = reminders.ToArray();
					}
					else
					{
						responseReader.acrsd(reader, o);
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Maps the child elements of one reminder onto an xhhni by local name; it has no delegate, so
	/// names it does not list are ignored.
	/// </summary>
	internal class ReminderReader : wmkpm<xhhni>
	{
	    private czfdu itemIdReader;

		/// <exclude />
	    public static ReminderReader GetReader(string elementName)
	    {
	        ReminderReader reader = kyvmi.pzgoh<ReminderReader>(elementName);
	        if (reader == null)
	        {
	            reader = new ReminderReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public ReminderReader(string elementName) : base(elementName)
	    {
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, xhhni o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The match is on LocalName only, so a prefixed or namespaced element with the
					// same local part is treated alike.
					switch (reader.LocalName) {
					
						case "UID":
							// IsEmptyElement is true only for the self-closing form; for that form
							// the field keeps its previous value.
							if (!reader.IsEmptyElement)
							{
								// Read moves onto the first child node, usually the text; for an
								// open/close pair with nothing between, it lands on the end tag,
								// whose Value is an empty string, so the field becomes "".
								reader.Read();
								string uid = reader.Value;
								o.jltak = uid;
							}
					
							break;
						
						case "ReminderTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string reminderTime = reader.Value;
								// XmlConvert.ToDateTime parses with the xs:dateTime rules and
								// throws FormatException on text it cannot parse. dxtup is set only
								// after a successful parse.
								o.lmwrk = XmlConvert.ToDateTime(reminderTime,
									XmlDateTimeSerializationMode.RoundtripKind);
								// dxtup marks lmwrk as set; it stays as it was when ReminderTime
								// is absent, self-closing or fails to parse.
								o.dxtup = true;
							}
					
							break;
						
						case "ReminderGroup":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string reminderGroup = reader.Value;
								// The group text is converted by rlkbh.kwyxf, and vbevn is set
								// only after that call returns.
								o.qvuqn = rlkbh.kwyxf(reminderGroup);
								o.vbevn = true;
							}
					
							break;
						
						case "EndDate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string endDate = reader.Value;
								// RoundtripKind keeps the zone marker: a value ending in Z gives a
								// Utc DateTime, one with an offset gives Local, and one with
								// neither gives Unspecified.
								o.ucmix = XmlConvert.ToDateTime(endDate,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
					
							break;
						
						case "StartDate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string startDate = reader.Value;
								o.dtaxz = XmlConvert.ToDateTime(startDate,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
					
							break;
						
						case "Subject":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string subject = reader.Value;
								o.dwgfa = subject;
							}
					
							break;
						
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string location = reader.Value;
								o.ddbhg = location;
							}
					
							break;
						
						// The item id is read as a nested object through its own subtree rather
						// than as text.
						case "ItemId":
							itemIdReader = czfdu.aflis("ItemId");
							o.vbnuh = itemIdReader.weocm(reader.ReadSubtree());
							fwmup(reader, "ItemId");
							break;
						
						// Uses the same czfdu reader type as ItemId but registered under this
						// element's name, filling a separate field.
						case "RecurringMasterItemId":
							itemIdReader = czfdu.aflis("RecurringMasterItemId");
							o.qrvof = itemIdReader.weocm(reader.ReadSubtree());
							fwmup(reader, "RecurringMasterItemId");
							break;
						
						// Unlisted names such as the reminder element itself fall through without
						// any change to the object.
						default:
							break;
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Fills an xnvhv: the Room children under Rooms are parsed by RoomReader into a vwzwd array,
	/// and all other nodes go to the zhxsz reader.
	/// </summary>
	internal class GetRoomsResponseReader : wmkpm<xnvhv>
	{
	    private zhxsz responseReader;
	    private RoomReader roomReader;

		/// <exclude />
	    public static GetRoomsResponseReader GetReader(string elementName)
	    {
	        GetRoomsResponseReader reader = kyvmi.pzgoh<GetRoomsResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new GetRoomsResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public GetRoomsResponseReader(string elementName) : base(elementName)
	    {

	        responseReader = zhxsz.jhuyf(null);
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, xnvhv o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Rooms")
					{
						XmlReader localReader = reader.ReadSubtree();
						List<vwzwd> rooms = new List<vwzwd>(16);
						while (biwiw(localReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (localReader.LocalName == "Room")
								{
									// Each Room goes through RoomReader, which in turn hands its
									// nodes to RoomIdReader.
									roomReader = RoomReader.GetReader("Room");
									rooms.Add(roomReader.weocm(localReader.ReadSubtree()));
									fwmup(reader, "Room");
								}
							}
							yvdwq(localReader);
						}
						o.psjhc = rooms.ToArray();
					}
					else
					{
						responseReader.acrsd(reader, o);
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Reads the Id child of a room into the lpvij-produced value stored on a cotrb; every other
	/// name is ignored.
	/// </summary>
	internal class RoomIdReader : wmkpm<cotrb>
	{
	    private lpvij addressReader;

		/// <exclude />
	    public static RoomIdReader GetReader(string elementName)
	    {
	        RoomIdReader reader = kyvmi.pzgoh<RoomIdReader>(elementName);
	        if (reader == null)
	        {
	            reader = new RoomIdReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public RoomIdReader(string elementName) : base(elementName)
	    {
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, cotrb o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName) {
					
						case "Id":
							// The same lpvij reader type is used for Address entries in room
							// lists, here requested under the name "Id".
							addressReader = lpvij.wavix("Id");
							o.vvmim = addressReader.weocm(reader.ReadSubtree());
							fwmup(reader, "Id");
							break;
						
						default:
							break;
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Passes every element or attribute node of a room to RoomIdReader with the same target, so a
	/// vwzwd must be accepted where a cotrb is expected.
	/// </summary>
	internal class RoomReader : wmkpm<vwzwd>
	{
	    private RoomIdReader roomIdReader;

		/// <exclude />
	    public static RoomReader GetReader(string elementName)
	    {
	        RoomReader reader = kyvmi.pzgoh<RoomReader>(elementName);
	        if (reader == null)
	        {
	            reader = new RoomReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }
		
		/// <exclude />
		public RoomReader(string elementName) : base(elementName)
		{

			// GetReader with null registers or reuses the RoomIdReader kept under a null name.
			roomIdReader = RoomIdReader.GetReader(null);
		}
		
		/// <exclude />
		public override void acrsd(XmlReader reader, vwzwd o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The inner acrsd runs its own loop on the shared XmlReader, so on return the
					// outer loop continues from wherever that loop left the reader.
					roomIdReader.acrsd(reader, o);
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Fills an okhar: the Address children under RoomLists are read by an lpvij reader into a
	/// bzdec array, and all other nodes go to the zhxsz reader.
	/// </summary>
	internal class GetRoomListsResponseReader : wmkpm<okhar>
	{
	    private zhxsz responseReader;
	    private lpvij addressReader;

		/// <exclude />
	    public static GetRoomListsResponseReader GetReader(string elementName)
	    {
	        GetRoomListsResponseReader reader = kyvmi.pzgoh<GetRoomListsResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new GetRoomListsResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }

		/// <exclude />
	    public GetRoomListsResponseReader(string elementName) : base(elementName)
	    {

	        responseReader = zhxsz.jhuyf(null);
	    }
		
		/// <exclude />
		public override void acrsd(XmlReader reader, okhar o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "RoomLists")
					{
						XmlReader localReader = reader.ReadSubtree();
						List<bzdec> addresses = new List<bzdec>(16);
						while (biwiw(localReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (localReader.LocalName == "Address")
								{
									addressReader = lpvij.wavix("Address");
									addresses.Add(addressReader.weocm(localReader.ReadSubtree()));
									fwmup(reader, "Address");
								}
							}
							yvdwq(localReader);
						}
						// Stored as an array even when empty; if RoomLists is missing, uccaa keeps
						// its earlier value.
						o.uccaa = addresses.ToArray();
					}
					else
					{
						responseReader.acrsd(reader, o);
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Has no fields of its own to read, so every element or attribute node of an ffjzm is handled
	/// by the zhxsz reader.
	/// </summary>
	internal class PlainResponseReader : wmkpm<ffjzm>
	{
	    private zhxsz responseReader;

		/// <exclude />
	    public static PlainResponseReader GetReader(string elementName)
	    {
	        PlainResponseReader reader = kyvmi.pzgoh<PlainResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new PlainResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }
		
		/// <exclude />
		public PlainResponseReader(string elementName) : base(elementName)
		{

			responseReader = zhxsz.jhuyf(null);
		}
		
		/// <exclude />
		public override void acrsd(XmlReader reader, ffjzm o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseReader.acrsd(reader, o);
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Same structure as PlainResponseReader but targets zqdzz, so each response type has its own
	/// registered reader.
	/// </summary>
	internal class BasicResponseReader : wmkpm<zqdzz>
	{
	    private zhxsz responseReader;

		/// <exclude />
	    public static BasicResponseReader GetReader(string elementName)
	    {
	        BasicResponseReader reader = kyvmi.pzgoh<BasicResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new BasicResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }
		
		/// <exclude />
		public BasicResponseReader(string elementName) : base(elementName)
		{

			responseReader = zhxsz.jhuyf(null);
		}
		
		/// <exclude />
		public override void acrsd(XmlReader reader, zqdzz o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					responseReader.acrsd(reader, o);
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
	
	/// <summary>
	/// Fills a yffwh: the single UserConfiguration child becomes one nested object, and all other
	/// nodes go to the zhxsz reader.
	/// </summary>
	internal class GetUserConfigurationResponseReader : wmkpm<yffwh>
	{
	    private zhxsz responseReader;
	    private ynvin configurationReader;

		/// <exclude />
	    public static GetUserConfigurationResponseReader GetReader(string elementName)
	    {
	        GetUserConfigurationResponseReader reader = kyvmi.pzgoh<GetUserConfigurationResponseReader>(elementName);
	        if (reader == null)
	        {
	            reader = new GetUserConfigurationResponseReader(elementName);
	            kyvmi.dzxae(reader);
	        }
	        return reader;
	    }
		
		/// <exclude />
		public GetUserConfigurationResponseReader(string elementName) : base(elementName)
		{

			responseReader = zhxsz.jhuyf(null);
		}
		
		/// <exclude />
		public override void acrsd(XmlReader reader, yffwh o)
		{
			if (jxunj(reader))
				yvdwq(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "UserConfiguration")
					{
						// Unlike the list readers, there is no collection here; if
						// UserConfiguration appears twice, the later one replaces the earlier.
						configurationReader = ynvin.lkzez("UserConfiguration");
						o.xchbd = configurationReader.weocm(reader.ReadSubtree());
						fwmup(reader, "UserConfiguration");
					}
					else
					{
						responseReader.acrsd(reader, o);
					}
				}
				if (yqwke)
					yvdwq(reader);
			}
			while (mnarx(reader));
		}
	}
}
