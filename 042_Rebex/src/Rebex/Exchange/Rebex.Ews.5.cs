/*
 * Fills response objects from XML for notification events and subscriptions, time zone
 * definitions, distribution list expansion with paging, audio data, prompt names and phone call
 * information. Each reader class gets its instance through its static HC, which reuses one
 * returned by BM.A for the given name or builds and registers a new one. Its XC walks element and
 * attribute nodes, handles the local names it knows, and hands other names to a baseReader for the
 * type it extends, so one object is filled by a chain of readers. Nested elements are parsed by
 * another reader's XC on D.ReadSubtree(), then LC is called with the same element name.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Adds no element handling of its own: every element or attribute node is passed, with the
	/// same ICX, to the DLN reader.
	/// </summary>
	internal class JLN : EM<ICX>
	{
		/// <summary>
		/// Obtained once in the constructor under a null name and reused on every call of XC.
		/// </summary>
		private DLN baseReader;

		public JLN(string D)
			: base(D)
		{
			baseReader = DLN.HC(null);
		}

		/// <summary>
		/// Only when BM.A returns null is a reader constructed and passed to BM.V; otherwise the
		/// existing instance is returned, with whatever its fields already hold.
		/// </summary>
		public static JLN HC(string D)
		{
			JLN jLN = BM.A<JLN>(D);
			if (jLN == null)
			{
				jLN = new JLN(D);
				BM.V(jLN);
			}
			return jLN;
		}

		public override void XC(XmlReader D, ICX N)
		{
			// WC and JC are applied once, before the first node is examined, so the loop starts
			// from the position they leave.
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					// The name is read and discarded, so no name is special here and all dispatch
					// happens in baseReader.
					_ = D.LocalName;
					baseReader.XC(D, N);
				}
				// After each node, the OC check and JC step run before VC is asked whether to
				// continue; every reader in this namespace keeps this order.
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Same pass-through shape as JLN, sending every element or attribute of the SCX to the DLN
	/// reader.
	/// </summary>
	internal class LLN : EM<SCX>
	{
		private DLN baseReader;

		public LLN(string D)
			: base(D)
		{
			baseReader = DLN.HC(null);
		}

		public static LLN HC(string D)
		{
			LLN lLN = BM.A<LLN>(D);
			if (lLN == null)
			{
				lLN = new LLN(D);
				BM.V(lLN);
			}
			return lLN;
		}

		public override void XC(XmlReader D, SCX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					_ = D.LocalName;
					baseReader.XC(D, N);
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Same pass-through shape, with EJN's reader as the delegate for the DGX.
	/// </summary>
	internal class ALN : EM<DGX>
	{
		private EJN baseReader;

		public ALN(string D)
			: base(D)
		{
			baseReader = EJN.HC(null);
		}

		public static ALN HC(string D)
		{
			ALN aLN = BM.A<ALN>(D);
			if (aLN == null)
			{
				aLN = new ALN(D);
				BM.V(aLN);
			}
			return aLN;
		}

		public override void XC(XmlReader D, DGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					_ = D.LocalName;
					baseReader.XC(D, N);
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads only FolderId; it has no base reader, so every other name is skipped without effect.
	/// </summary>
	internal class VLN : EM<NGX>
	{
		/// <summary>
		/// Holds the reader last fetched for FolderId; it is reassigned on each match before use,
		/// so no earlier value matters.
		/// </summary>
		private OQ folderIdReader;

		public VLN(string D)
			: base(D)
		{
		}

		public static VLN HC(string D)
		{
			VLN vLN = BM.A<VLN>(D);
			if (vLN == null)
			{
				vLN = new VLN(D);
				BM.V(vLN);
			}
			return vLN;
		}

		public override void XC(XmlReader D, NGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				// A FolderId anywhere among the walked nodes replaces N.D, so if several appear
				// the last one wins.
				if ((D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) && D.LocalName == "FolderId")
				{
					folderIdReader = OQ.HC("FolderId");
					N.D = folderIdReader.XC(D.ReadSubtree());
					LC(D, "FolderId");
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills a TGX: one Notification element is parsed by RLN into N.VX, and every other name goes
	/// to the IM reader.
	/// </summary>
	internal class KLN : EM<TGX>
	{
		private IM baseReader;

		private RLN notificationReader;

		public KLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static KLN HC(string D)
		{
			KLN kLN = BM.A<KLN>(D);
			if (kLN == null)
			{
				kLN = new KLN(D);
				BM.V(kLN);
			}
			return kLN;
		}

		public override void XC(XmlReader D, TGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text = localName;
					// A second Notification overwrites N.VX instead of being collected; GLN is the
					// reader that gathers several into an array.
					if (localName != null && text == "Notification")
					{
						notificationReader = RLN.HC("Notification");
						N.VX = notificationReader.XC(D.ReadSubtree());
						LC(D, "Notification");
					}
					else
					{
						baseReader.XC(D, N);
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Parses one Notification: subscription id, previous watermark, a more-events flag, and any
	/// number of event elements kept in document order.
	/// </summary>
	internal class RLN : EM<XGX>
	{
		private CLN modifiedEventReader;

		private BLN movedEventReader;

		private ULN eventReader;

		private HLN statusEventReader;

		public RLN(string D)
			: base(D)
		{
		}

		public static RLN HC(string D)
		{
			RLN rLN = BM.A<RLN>(D);
			if (rLN == null)
			{
				rLN = new RLN(D);
				BM.V(rLN);
			}
			return rLN;
		}

		public override void XC(XmlReader D, XGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			// Starts from copies of any arrays already in N.J and N.L, so parsed events are
			// appended rather than replacing earlier ones; both lists grow together, so index i of
			// each describes the same event.
			System.Collections.Generic.List<OGX> list = ((N.J != null) ? new System.Collections.Generic.List<OGX>(N.J) : new System.Collections.Generic.List<OGX>());
			System.Collections.Generic.List<ItemsChoiceType> list2 = ((N.L != null) ? new System.Collections.Generic.List<ItemsChoiceType>(N.L) : new System.Collections.Generic.List<ItemsChoiceType>());
			do
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text = localName;
					if (text != null)
					{
						// ETO.BT is a name-to-case map shared by every RLN; it is built on first
						// use, mapping the eleven known names to 0 through 10, and reused after
						// that.
						if (global::ETO.BT == null)
						{
							System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>(11);
							dictionary.Add("SubscriptionId", 0);
							dictionary.Add("PreviousWatermark", 1);
							dictionary.Add("MoreEvents", 2);
							dictionary.Add("ModifiedEvent", 3);
							dictionary.Add("MovedEvent", 4);
							dictionary.Add("NewMailEvent", 5);
							dictionary.Add("CreatedEvent", 6);
							dictionary.Add("CopiedEvent", 7);
							dictionary.Add("DeletedEvent", 8);
							dictionary.Add("FreeBusyChangedEvent", 9);
							dictionary.Add("StatusEvent", 10);
							global::ETO.BT = dictionary;
						}
						int value;
						// Names not in the map are ignored, since this reader has no base reader.
						if (global::ETO.BT.TryGetValue(text, out value))
						{
							switch (value)
							{
							case 0:
							{
								// An empty element leaves N.D unchanged. Otherwise Read moves to
								// the first child and its Value is taken; for a start tag followed
								// directly by its end tag, that child is the end tag and the value
								// is an empty string.
								if (D.IsEmptyElement)
								{
									break;
								}
								D.Read();
								string value6 = D.Value;
								N.D = value6;
								break;
							}
							case 1:
							{
								if (D.IsEmptyElement)
								{
									break;
								}
								D.Read();
								string value5 = D.Value;
								N.N = value5;
								break;
							}
							case 2:
							{
								if (D.IsEmptyElement)
								{
									break;
								}
								D.Read();
								string value4 = D.Value;
								// Convert.ToBoolean accepts only true or false, in any letter case
								// and with surrounding whitespace; any other text, including an
								// empty value, throws FormatException. N.O is set only after a
								// successful parse.
								N.T = Convert.ToBoolean(value4);
								N.O = true;
								break;
							}
							// Each event case fetches a reader under the element's own name,
							// parses its subtree, and records the matching ItemsChoiceType so the
							// tag list stays aligned with the event list.
							case 3:
								modifiedEventReader = CLN.HC("ModifiedEvent");
								list.Add(modifiedEventReader.XC(D.ReadSubtree()));
								LC(D, "ModifiedEvent");
								list2.Add(ItemsChoiceType.ModifiedEvent);
								break;
							case 4:
								movedEventReader = BLN.HC("MovedEvent");
								list.Add(movedEventReader.XC(D.ReadSubtree()));
								LC(D, "MovedEvent");
								list2.Add(ItemsChoiceType.MovedEvent);
								break;
							// NewMail, Created, Deleted and FreeBusyChanged events all use the ULN
							// reader type; only the name passed to HC differs.
							case 5:
								eventReader = ULN.HC("NewMailEvent");
								list.Add(eventReader.XC(D.ReadSubtree()));
								LC(D, "NewMailEvent");
								list2.Add(ItemsChoiceType.NewMailEvent);
								break;
							case 6:
								eventReader = ULN.HC("CreatedEvent");
								list.Add(eventReader.XC(D.ReadSubtree()));
								LC(D, "CreatedEvent");
								list2.Add(ItemsChoiceType.CreatedEvent);
								break;
							// Copied events go through BLN like moved events, so they are read
							// with the same old-location fields.
							case 7:
								movedEventReader = BLN.HC("CopiedEvent");
								list.Add(movedEventReader.XC(D.ReadSubtree()));
								LC(D, "CopiedEvent");
								list2.Add(ItemsChoiceType.CopiedEvent);
								break;
							case 8:
								eventReader = ULN.HC("DeletedEvent");
								list.Add(eventReader.XC(D.ReadSubtree()));
								LC(D, "DeletedEvent");
								list2.Add(ItemsChoiceType.DeletedEvent);
								break;
							case 9:
								eventReader = ULN.HC("FreeBusyChangedEvent");
								list.Add(eventReader.XC(D.ReadSubtree()));
								LC(D, "FreeBusyChangedEvent");
								list2.Add(ItemsChoiceType.FreeBusyChangedEvent);
								break;
							case 10:
								statusEventReader = HLN.HC("StatusEvent");
								list.Add(statusEventReader.XC(D.ReadSubtree()));
								LC(D, "StatusEvent");
								list2.Add(ItemsChoiceType.StatusEvent);
								break;
							}
						}
					}
				}
				if (OC)
				{
					JC(D);
				}
			}
			while (VC(D));
			// Example: with N.J and N.L null and a notification holding a ModifiedEvent then a
			// NewMailEvent, N.J ends with two objects and N.L is [ModifiedEvent, NewMailEvent].
			N.J = list.ToArray();
			N.L = list2.ToArray();
		}
	}

	/// <summary>
	/// Reads the Watermark into N.D and ignores every other name; ULN delegates here, so this
	/// reader ends the event reader chain.
	/// </summary>
	internal class HLN : EM<OGX>
	{
		public HLN(string D)
			: base(D)
		{
		}

		public static HLN HC(string D)
		{
			HLN hLN = BM.A<HLN>(D);
			if (hLN == null)
			{
				hLN = new HLN(D);
				BM.V(hLN);
			}
			return hLN;
		}

		public override void XC(XmlReader D, OGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text;
					string text2 = (text = localName);
					// An empty Watermark element leaves N.D as it was.
					if (text != null && text2 == "Watermark" && !D.IsEmptyElement)
					{
						D.Read();
						text = D.Value;
						N.D = text;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads the timestamp and ids of an event, passing any other name to HLN for the watermark.
	/// </summary>
	internal class ULN : EM<WGX>
	{
		private HLN baseReader;

		private OZ itemIdReader;

		private OQ folderIdReader;

		public ULN(string D)
			: base(D)
		{
			baseReader = HLN.HC(null);
		}

		public static ULN HC(string D)
		{
			ULN uLN = BM.A<ULN>(D);
			if (uLN == null)
			{
				uLN = new ULN(D);
				BM.V(uLN);
			}
			return uLN;
		}

		public override void XC(XmlReader D, WGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text2;
					switch (localName)
					{
					case "TimeStamp":
						if (D.IsEmptyElement)
						{
							break;
						}
						D.Read();
						text2 = D.Value;
						// Convert.ToDateTime parses with the current culture's formats, and an
						// empty value throws FormatException.
						N.N = Convert.ToDateTime(text2);
						break;
					// ItemId and FolderId both store into N.T, so an event carries one or the
					// other; if both appear, the later one is kept.
					case "ItemId":
						itemIdReader = OZ.HC("ItemId");
						N.T = itemIdReader.XC(D.ReadSubtree());
						LC(D, "ItemId");
						break;
					case "FolderId":
						folderIdReader = OQ.HC("FolderId");
						N.T = folderIdReader.XC(D.ReadSubtree());
						LC(D, "FolderId");
						break;
					// ParentFolderId is read with the same OQ reader type under its own name, into
					// N.O.
					case "ParentFolderId":
						folderIdReader = OQ.HC("ParentFolderId");
						N.O = folderIdReader.XC(D.ReadSubtree());
						LC(D, "ParentFolderId");
						break;
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Adds the old location of a moved or copied item or folder, delegating the current location,
	/// timestamp and watermark to ULN.
	/// </summary>
	internal class BLN : EM<JGX>
	{
		private ULN baseReader;

		private OQ folderIdReader;

		private OZ itemIdReader;

		public BLN(string D)
			: base(D)
		{
			baseReader = ULN.HC(null);
		}

		public static BLN HC(string D)
		{
			BLN bLN = BM.A<BLN>(D);
			if (bLN == null)
			{
				bLN = new BLN(D);
				BM.V(bLN);
			}
			return bLN;
		}

		public override void XC(XmlReader D, JGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					switch (localName)
					{
					// OldFolderId and OldItemId share N.J, just as the current ids share N.T in
					// ULN; OldParentFolderId goes to N.L.
					case "OldFolderId":
						folderIdReader = OQ.HC("OldFolderId");
						N.J = folderIdReader.XC(D.ReadSubtree());
						LC(D, "OldFolderId");
						break;
					case "OldItemId":
						itemIdReader = OZ.HC("OldItemId");
						N.J = itemIdReader.XC(D.ReadSubtree());
						LC(D, "OldItemId");
						break;
					case "OldParentFolderId":
						folderIdReader = OQ.HC("OldParentFolderId");
						N.L = folderIdReader.XC(D.ReadSubtree());
						LC(D, "OldParentFolderId");
						break;
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Adds UnreadCount to the fields ULN reads.
	/// </summary>
	internal class CLN : EM<LGX>
	{
		private ULN baseReader;

		public CLN(string D)
			: base(D)
		{
			baseReader = ULN.HC(null);
		}

		public static CLN HC(string D)
		{
			CLN cLN = BM.A<CLN>(D);
			if (cLN == null)
			{
				cLN = new CLN(D);
				BM.V(cLN);
			}
			return cLN;
		}

		public override void XC(XmlReader D, LGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text;
					switch (localName)
					{
					case "UnreadCount":
						if (D.IsEmptyElement)
						{
							break;
						}
						D.Read();
						text = D.Value;
						// Convert.ToInt32 throws FormatException on non-numeric text and
						// OverflowException outside the Int32 range, e.g. 2147483648; N.V is set
						// only after a successful parse.
						N.A = Convert.ToInt32(text);
						N.V = true;
						break;
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills an AGX from a response that may hold several notifications, a list of failing
	/// subscription ids and a connection status.
	/// </summary>
	internal class GLN : EM<AGX>
	{
		private IM baseReader;

		private RLN notificationReader;

		public GLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static GLN HC(string D)
		{
			GLN gLN = BM.A<GLN>(D);
			if (gLN == null)
			{
				gLN = new GLN(D);
				BM.V(gLN);
			}
			return gLN;
		}

		public override void XC(XmlReader D, AGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			do
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text;
					switch (localName)
					{
					case "Notifications":
					{
						// The Notifications element is walked through a subtree reader, and each
						// Notification child is parsed by RLN.
						XmlReader xmlReader = D.ReadSubtree();
						System.Collections.Generic.List<XGX> list = new System.Collections.Generic.List<XGX>();
						while (AC(xmlReader))
						{
							if (D.NodeType == XmlNodeType.Element)
							{
								string localName2 = xmlReader.LocalName;
								string text2 = localName2;
								if (localName2 != null && text2 == "Notification")
								{
									notificationReader = RLN.HC("Notification");
									list.Add(notificationReader.XC(xmlReader.ReadSubtree()));
									LC(D, "Notification");
								}
							}
							JC(xmlReader);
						}
						// The array replaces N.KX rather than appending to it as RLN does; with no
						// Notification children it becomes an empty array, not null.
						N.KX = list.ToArray();
						break;
					}
					// Each SubscriptionId child contributes its text, read by stepping onto the
					// child node.
					case "ErrorSubscriptionIds":
					{
						XmlReader xmlReader = D.ReadSubtree();
						System.Collections.Generic.List<string> list2 = new System.Collections.Generic.List<string>();
						while (AC(xmlReader))
						{
							if (D.NodeType == XmlNodeType.Element)
							{
								string localName3 = xmlReader.LocalName;
								string text3 = localName3;
								if (localName3 != null && text3 == "SubscriptionId")
								{
									xmlReader.Read();
									string value10 = xmlReader.Value;
									list2.Add(value10);
								}
							}
							JC(xmlReader);
						}
						// Replaces N.RX, so with no SubscriptionId children it becomes an empty
						// array, not null.
						N.RX = list2.ToArray();
						break;
					}
					case "ConnectionStatus":
						if (!D.IsEmptyElement)
						{
							D.Read();
							text = D.Value;
							// The text is converted by IYN.D and N.UX is set alongside; an empty
							// element leaves both untouched.
							N.HX = IYN.D(text);
							N.UX = true;
						}
						break;
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
			}
			while (VC(D));
		}
	}

	/// <summary>
	/// Same single-Notification handling as KLN, for a VGX.
	/// </summary>
	internal class PLN : EM<VGX>
	{
		private IM baseReader;

		private RLN notificationReader;

		public PLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static PLN HC(string D)
		{
			PLN pLN = BM.A<PLN>(D);
			if (pLN == null)
			{
				pLN = new PLN(D);
				BM.V(pLN);
			}
			return pLN;
		}

		public override void XC(XmlReader D, VGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text = localName;
					if (localName != null && text == "Notification")
					{
						notificationReader = RLN.HC("Notification");
						N.VX = notificationReader.XC(D.ReadSubtree());
						LC(D, "Notification");
					}
					else
					{
						baseReader.XC(D, N);
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads a subscription id into N.BX and a watermark into N.CX; other names go to the IM
	/// reader.
	/// </summary>
	internal class ELN : EM<KGX>
	{
		private IM baseReader;

		public ELN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static ELN HC(string D)
		{
			ELN eLN = BM.A<ELN>(D);
			if (eLN == null)
			{
				eLN = new ELN(D);
				BM.V(eLN);
			}
			return eLN;
		}

		public override void XC(XmlReader D, KGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					switch (localName)
					{
					case "SubscriptionId":
					{
						// An empty element leaves its field unset; a start tag followed directly
						// by its end tag yields an empty string instead.
						if (D.IsEmptyElement)
						{
							break;
						}
						D.Read();
						string value2 = D.Value;
						N.BX = value2;
						break;
					}
					case "Watermark":
					{
						if (D.IsEmptyElement)
						{
							break;
						}
						D.Read();
						string value = D.Value;
						N.CX = value;
						break;
					}
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Hands TimeZoneDefinitions to MLN and stores the resulting object in N.GX; other names go to
	/// the IM reader.
	/// </summary>
	internal class FLN : EM<RGX>
	{
		private IM baseReader;

		private MLN timeZoneDefinitionsReader;

		public FLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static FLN HC(string D)
		{
			FLN fLN = BM.A<FLN>(D);
			if (fLN == null)
			{
				fLN = new FLN(D);
				BM.V(fLN);
			}
			return fLN;
		}

		public override void XC(XmlReader D, RGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			do
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text = localName;
					if (localName != null && text == "TimeZoneDefinitions")
					{
						timeZoneDefinitionsReader = MLN.HC("TimeZoneDefinitions");
						N.GX = timeZoneDefinitionsReader.XC(D.ReadSubtree());
						LC(D, "TimeZoneDefinitions");
					}
					else
					{
						baseReader.XC(D, N);
					}
				}
				if (OC)
				{
					JC(D);
				}
			}
			while (VC(D));
		}
	}

	/// <summary>
	/// Collects TimeZoneDefinition elements, each parsed by NDN, and ignores every other name.
	/// </summary>
	internal class MLN : EM<HGX>
	{
		private NDN timeZoneDefinitionReader;

		public MLN(string D)
			: base(D)
		{
		}

		public static MLN HC(string D)
		{
			MLN mLN = BM.A<MLN>(D);
			if (mLN == null)
			{
				mLN = new MLN(D);
				BM.V(mLN);
			}
			return mLN;
		}

		public override void XC(XmlReader D, HGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			// Begins from N.D's current contents, so definitions are appended; a null N.D starts
			// an empty list. The do-while runs the body before the first VC check, in the same
			// order as the while(true) loops.
			System.Collections.Generic.List<EAX> list = ((N.D != null) ? new System.Collections.Generic.List<EAX>(N.D) : new System.Collections.Generic.List<EAX>());
			do
			{
				if ((D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute) && D.LocalName == "TimeZoneDefinition")
				{
					timeZoneDefinitionReader = NDN.HC("TimeZoneDefinition");
					list.Add(timeZoneDefinitionReader.XC(D.ReadSubtree()));
					LC(D, "TimeZoneDefinition");
				}
				if (OC)
				{
					JC(D);
				}
			}
			while (VC(D));
			N.D = list.ToArray();
		}
	}

	/// <summary>
	/// Reads a distribution list expansion and the paging values around it into a UGX.
	/// </summary>
	internal class ZLN : EM<UGX>
	{
		private IM baseReader;

		private YLN expansionReader;

		public ZLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static ZLN HC(string D)
		{
			ZLN zLN = BM.A<ZLN>(D);
			if (zLN == null)
			{
				zLN = new ZLN(D);
				BM.V(zLN);
			}
			return zLN;
		}

		public override void XC(XmlReader D, UGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text = localName;
					// handled is set true only for names found in ETO.CT, so every other name,
					// including a null one, reaches baseReader.
					bool handled = false;
					if (localName != null)
					{
						// ETO.CT is built once and shared, like ETO.BT in RLN, mapping six names
						// to 0 through 5.
						if (global::ETO.CT == null)
						{
							System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>(6);
							dictionary.Add("DLExpansion", 0);
							dictionary.Add("IndexedPagingOffset", 1);
							dictionary.Add("NumeratorOffset", 2);
							dictionary.Add("AbsoluteDenominator", 3);
							dictionary.Add("IncludesLastItemInRange", 4);
							dictionary.Add("TotalItemsInView", 5);
							global::ETO.CT = dictionary;
						}
						int value;
						if (global::ETO.CT.TryGetValue(text, out value))
						{
							handled = true;
							switch (value)
							{
							case 0:
								expansionReader = YLN.HC("DLExpansion");
								N.PX = expansionReader.XC(D.ReadSubtree());
								LC(D, "DLExpansion");
								break;
							case 1:
								// ReadContentAsInt reads the value at the reader's current
								// position, which on an attribute node is the attribute's value,
								// and throws if it is not a valid xs:int. Each value is paired
								// with a flag set only after it is read; for example,
								// IndexedPagingOffset="10" gives N.EX 10 and N.FX true.
								N.EX = D.ReadContentAsInt();
								N.FX = true;
								break;
							case 2:
								N.MX = D.ReadContentAsInt();
								N.ZX = true;
								break;
							case 3:
								N.YX = D.ReadContentAsInt();
								N.QX = true;
								break;
							case 4:
								// ReadContentAsBoolean follows xs:boolean, so 1 and 0 are accepted
								// as well as true and false, unlike the Convert.ToBoolean used in
								// RLN.
								N.OX = D.ReadContentAsBoolean();
								N.WX = true;
								break;
							case 5:
								N.IX = D.ReadContentAsInt();
								N.SX = true;
								break;
							default:
								handled = false;
								break;
							}
						}
					}
					if (!handled)
					{
						baseReader.XC(D, N);
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Fills the expansion itself: mailboxes parsed by NQ, plus the same five paging values as ZLN,
	/// each with its own flag. Unknown names are skipped, as there is no base reader.
	/// </summary>
	internal class YLN : EM<BGX>
	{
		private NQ mailboxReader;

		public YLN(string D)
			: base(D)
		{
		}

		public static YLN HC(string D)
		{
			YLN yLN = BM.A<YLN>(D);
			if (yLN == null)
			{
				yLN = new YLN(D);
				BM.V(yLN);
			}
			return yLN;
		}

		public override void XC(XmlReader D, BGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			// Existing N.D entries are kept and new mailboxes are added after them.
			System.Collections.Generic.List<FWX> list = ((N.D != null) ? new System.Collections.Generic.List<FWX>(N.D) : new System.Collections.Generic.List<FWX>());
			do
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					switch (localName)
					{
					case "Mailbox":
						mailboxReader = NQ.HC("Mailbox");
						list.Add(mailboxReader.XC(D.ReadSubtree()));
						LC(D, "Mailbox");
						break;
					case "IndexedPagingOffset":
						N.N = D.ReadContentAsInt();
						N.T = true;
						break;
					case "NumeratorOffset":
						N.O = D.ReadContentAsInt();
						N.J = true;
						break;
					case "AbsoluteDenominator":
						N.L = D.ReadContentAsInt();
						N.A = true;
						break;
					case "IncludesLastItemInRange":
						N.V = D.ReadContentAsBoolean();
						N.R = true;
						break;
					case "TotalItemsInView":
						N.U = D.ReadContentAsInt();
						N.B = true;
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
			}
			while (VC(D));
			N.D = list.ToArray();
		}
	}

	/// <summary>
	/// Adds AudioData, decoded from base64 text into a byte array in N.DO; other names go to the IM
	/// reader.
	/// </summary>
	internal class QLN : EM<CGX>
	{
		private IM baseReader;

		public QLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static QLN HC(string D)
		{
			QLN qLN = BM.A<QLN>(D);
			if (qLN == null)
			{
				qLN = new QLN(D);
				BM.V(qLN);
			}
			return qLN;
		}

		public override void XC(XmlReader D, CGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text;
					switch (localName)
					{
					case "AudioData":
						if (D.IsEmptyElement)
						{
							break;
						}
						D.Read();
						text = D.Value;
						// Convert.FromBase64String throws FormatException on invalid characters or
						// a length that is not valid for base64.
						N.DO = Convert.FromBase64String(text);
						break;
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Collects the text of each String child of PromptNames into N.NO; other names go to the IM
	/// reader.
	/// </summary>
	internal class ILN : EM<GGX>
	{
		private IM baseReader;

		public ILN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static ILN HC(string D)
		{
			ILN iLN = BM.A<ILN>(D);
			if (iLN == null)
			{
				iLN = new ILN(D);
				BM.V(iLN);
			}
			return iLN;
		}

		public override void XC(XmlReader D, GGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					string text;
					if (localName == null || !(localName == "PromptNames"))
					{
						baseReader.XC(D, N);
					}
					else
					{
						XmlReader xmlReader = D.ReadSubtree();
						System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
						while (AC(xmlReader))
						{
							if (D.NodeType == XmlNodeType.Element)
							{
								string localName2 = xmlReader.LocalName;
								string text2 = localName2;
								if (localName2 != null && text2 == "String")
								{
									xmlReader.Read();
									text = xmlReader.Value;
									list.Add(text);
								}
							}
							JC(xmlReader);
						}
						// The array replaces N.NO; a PromptNames element with no String children
						// yields an empty array.
						N.NO = list.ToArray();
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Like JLN, adds nothing of its own and passes every element or attribute of the PGX to the IM
	/// reader.
	/// </summary>
	internal class SLN : EM<PGX>
	{
		private IM baseReader;

		public SLN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static SLN HC(string D)
		{
			SLN sLN = BM.A<SLN>(D);
			if (sLN == null)
			{
				sLN = new SLN(D);
				BM.V(sLN);
			}
			return sLN;
		}

		public override void XC(XmlReader D, PGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					_ = D.LocalName;
					baseReader.XC(D, N);
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Same pass-through shape, for an EGX.
	/// </summary>
	internal class DAN : EM<EGX>
	{
		private IM baseReader;

		public DAN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static DAN HC(string D)
		{
			DAN dAN = BM.A<DAN>(D);
			if (dAN == null)
			{
				dAN = new DAN(D);
				BM.V(dAN);
			}
			return dAN;
		}

		public override void XC(XmlReader D, EGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					_ = D.LocalName;
					baseReader.XC(D, N);
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Same pass-through shape, for an FGX.
	/// </summary>
	internal class NAN : EM<FGX>
	{
		private IM baseReader;

		public NAN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static NAN HC(string D)
		{
			NAN nAN = BM.A<NAN>(D);
			if (nAN == null)
			{
				nAN = new NAN(D);
				BM.V(nAN);
			}
			return nAN;
		}

		public override void XC(XmlReader D, FGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					_ = D.LocalName;
					baseReader.XC(D, N);
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Stores a PhoneCallInformation element, parsed by XAN, in N.TO; every other name goes to the
	/// IM reader.
	/// </summary>
	internal class TAN : EM<MGX>
	{
		private IM baseReader;

		private XAN phoneCallInformationReader;

		public TAN(string D)
			: base(D)
		{
			baseReader = IM.HC(null);
		}

		public static TAN HC(string D)
		{
			TAN tAN = BM.A<TAN>(D);
			if (tAN == null)
			{
				tAN = new TAN(D);
				BM.V(tAN);
			}
			return tAN;
		}

		public override void XC(XmlReader D, MGX N)
		{
			if (WC(D))
			{
				JC(D);
			}
			while (true)
			{
				if (D.NodeType == XmlNodeType.Element || D.NodeType == XmlNodeType.Attribute)
				{
					string localName = D.LocalName;
					switch (localName)
					{
					case "PhoneCallInformation":
						phoneCallInformationReader = XAN.HC("PhoneCallInformation");
						// A repeated PhoneCallInformation overwrites the earlier result.
						N.TO = phoneCallInformationReader.XC(D.ReadSubtree());
						LC(D, "PhoneCallInformation");
						break;
					default:
						baseReader.XC(D, N);
						break;
					}
				}
				if (OC)
				{
					JC(D);
				}
				if (!VC(D))
				{
					break;
				}
			}
		}
	}
}
