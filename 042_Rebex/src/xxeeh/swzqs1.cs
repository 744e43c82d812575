/*
 * Reads XML response fragments from an XmlReader into internal objects, with one exporter class
 * per element type. Every exporter comes from a GetExporter that asks ishkr.iscur for an instance
 * keyed by its type and element name and, when none comes back, constructs one and passes it to
 * ishkr.tznpd. Each mtkvd runs the same loop: gzoxv decides whether mpjoc is called first, nodes
 * are matched by LocalName, mpjoc runs again whenever nkzhl is set, and tlkha decides whether to
 * continue. A nested type is handed to another exporter through xr.ReadSubtree() and psqsz, after
 * which jkkwj is called with that element's name. Unmatched nodes are either skipped or sent to a
 * shared exporter: ResponseMessageTypeExporter for the message types and AtomicIdTypeExporter for
 * the id types.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using xxeeh;
namespace xxeeh{/// <summary>
	/// AlternateIdType exporter
	/// </summary>
	internal class AlternateIdTypeExporter : qcrqy<qrqqx>  {

		/// <summary>
		/// Receives every node that is not AlternateId through the default case; set once in the
		/// constructor.
		/// </summary>
		private ResponseMessageTypeExporter responseMessageExporter;
		/// <summary>
		/// This field and the next two are filled only when an AlternateId element carries the
		/// matching xsi:type, each from its own factory called with "AlternateId", and each keeps
		/// the last instance fetched.
		/// </summary>
		private lzxdo alternatePublicFolderIdExporter;
		private scrre alternatePublicFolderItemIdExporter;
		private dreho alternateIdExporter;

		/// <summary>
		/// Gets a exporter for AlternateIdType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static AlternateIdTypeExporter GetExporter(string elementName) {
			// A null result means no exporter of this type is registered for the element name yet.
			var e = ishkr.iscur<AlternateIdTypeExporter>(elementName);
			if (e==null) {
				e = new AlternateIdTypeExporter(elementName);
				// The constructor has already run at this point, so fields such as
				// responseMessageExporter are set before the instance is handed to ishkr.tznpd and
				// returned.
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AlternateIdTypeExporter(string elementName)
		:
			base(elementName)
		{
			// Only its mtkvd is called from this class, so it is fetched with a null element name.
			responseMessageExporter = ResponseMessageTypeExporter.GetExporter(null);
		}

		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, qrqqx parent) {
			// start decides whether mpjoc is called once before the first node is examined;
			// because the loop is a do-while, the current node is looked at once even if tlkha
			// would end the loop at once.
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				// Attribute nodes are admitted along with elements, so one LocalName switch serves
				// both kinds of node.
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "AlternateId":
						{
							// xsi:type is looked up by local name "type" in the XML Schema
							// instance namespace, so any prefix the document binds to that
							// namespace is accepted.
							var xsiType = xr.GetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance");
							// The xsi:type prefix is stripped so "t:AlternateIdType" and
							// "AlternateIdType" match the same case; an AlternateId element
							// without xsi:type gives null here and matches no case.
							var colon = xsiType == null ? -1 : xsiType.IndexOf(':');
							if (colon>=0) xsiType = xsiType.Substring(colon+1);
							// The stripped type name picks the exporter that reads the element;
							// all three write the same parent.jkekn, so a later AlternateId
							// replaces an earlier one.
							switch(xsiType){
							case "AlternatePublicFolderIdType":
								{
									alternatePublicFolderIdExporter = lzxdo.mcmyk("AlternateId");
									// ReadSubtree needs xr on the AlternateId start tag, and xr
									// must not be moved while the subtree reader is still in use.
									parent.jkekn =alternatePublicFolderIdExporter.psqsz(xr.ReadSubtree());
									break;
								}
							case "AlternatePublicFolderItemIdType":
								{
									alternatePublicFolderItemIdExporter = scrre.afsrx("AlternateId");
									parent.jkekn =alternatePublicFolderItemIdExporter.psqsz(xr.ReadSubtree());
									break;
								}
							case "AlternateIdType":
								{
									alternateIdExporter = dreho.ddxrz("AlternateId");
									parent.jkekn =alternateIdExporter.psqsz(xr.ReadSubtree());
									break;
								}
							}

							// jkkwj runs after every AlternateId, including one whose xsi:type
							// matched no case and so was not stored in parent.
							jkkwj(xr, "AlternateId");
							break;
						}
					default:
						{
							// Other names, such as ResponseCode or MessageText, are parsed into
							// the same parent object; passing parent here requires qrqqx to be
							// usable as an sxjim.
							responseMessageExporter.mtkvd(xr, parent);
							break;
						}
					} // switch
				}
				// nkzhl is inherited state checked after each node; when it is set, mpjoc runs
				// before tlkha decides whether the loop goes on.
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// anyType exporter
	/// </summary>
	internal class AnyTypeExporter:avfhc  {

		/// <summary>
		/// Gets a exporter for anyType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static AnyTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<AnyTypeExporter>(elementName);
			if (e==null) {
				e = new AnyTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		private AnyTypeExporter(string elementName)
		:
			base(elementName)
		{
		}
		/// <summary>
		/// Export from anyType in plain XML.
		/// </summary>
		public XmlElement ReadElement(XmlReader xr) {
			// A fresh XmlDocument is made on each call, so every returned XmlElement has its own
			// owner document.
			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities that the fragment
			// refers to.
			doc.XmlResolver = null;
			// ReadOuterXml returns the current element with its attributes and children and moves
			// xr past its end; for example, an element holding one child element is loaded whole
			// and the outer element is returned, so the caller must have xr on an element start.
			doc.LoadXml(xr.ReadOuterXml());
			return doc.DocumentElement;
		}
	}
}

namespace xxeeh{/// <summary>
	/// ClientSecurityContextType exporter
	/// </summary>
	internal class ClientSecurityContextTypeExporter : qcrqy<kopnp>  {

		/// <summary>
		/// Gets a exporter for ClientSecurityContextType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ClientSecurityContextTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ClientSecurityContextTypeExporter>(elementName);
			if (e==null) {
				e = new ClientSecurityContextTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ClientSecurityContextTypeExporter(string elementName)
		:
			base(elementName)
		{
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, kopnp parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				// Each text node seen overwrites unuzj, so text split by a comment keeps only its
				// last piece; element and attribute nodes are ignored.
				if (xr.NodeType == XmlNodeType.Text)
					parent.unuzj = xr.Value;
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// ResponseMessagesType exporter
	/// </summary>
	internal class ResponseMessagesTypeExporter : qcrqy<mxrxm>  {
		/// <summary>
		/// Fetched each time a ResponseMessage element is met, not in the constructor.
		/// </summary>
		private ResponseMessageTypeExporter responseMessageExporter;

		/// <summary>
		/// Gets a exporter for ResponseMessagesType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ResponseMessagesTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ResponseMessagesTypeExporter>(elementName);
			if (e==null) {
				e = new ResponseMessagesTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ResponseMessagesTypeExporter(string elementName)
		:
			base(elementName)
		{
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, mxrxm parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "ResponseMessage":
						{
							// Bound to the "ResponseMessage" element name, unlike the null-named
							// instances other exporters in this file obtain.
							responseMessageExporter = ResponseMessageTypeExporter.GetExporter("ResponseMessage");
							// Each ResponseMessage replaces ubqbb, so when several occur only the
							// object built from the last one remains.
							parent.ubqbb = responseMessageExporter.psqsz(xr.ReadSubtree());

							jkkwj(xr, "ResponseMessage");
							break;
						}
					// Nodes other than ResponseMessage are skipped without being stored.
					default:
						{
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// ResponseMessageType exporter
	/// </summary>
	internal class ResponseMessageTypeExporter : qcrqy<sxjim>  {
		/// <summary>
		/// Fetched when a MessageXml element is met.
		/// </summary>
		private MessageXmlExporter messageXmlExporter;

		/// <summary>
		/// Gets a exporter for ResponseMessageType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ResponseMessageTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ResponseMessageTypeExporter>(elementName);
			if (e==null) {
				e = new ResponseMessageTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ResponseMessageTypeExporter(string elementName)
		:
			base(elementName)
		{
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, sxjim parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "MessageText":
						{
							// A self-closing MessageText leaves mgvdo unchanged; one with separate
							// start and end tags but no text is not IsEmptyElement, so Read lands
							// on its end tag and an empty string is stored.
							if(!xr.IsEmptyElement){
								// Read moves from the start tag to the first child, which holds
								// the text for a simple value.
								xr.Read();
								var messageText=(string)xr.Value;
								parent.mgvdo = messageText;
							}
							break;
						}
					case "ResponseCode":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var responseCode=(string)xr.Value;
								parent.xbpgj = responseCode;
								// amyts is set only together with xbpgj, so an absent or
								// self-closing ResponseCode leaves both untouched.
								parent.amyts =true;
							}
							break;
						}
					case "DescriptiveLinkKey":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var descriptiveLinkKey=(string)xr.Value;
								// For example "42" gives 42; empty or non-numeric text throws
								// FormatException and a value beyond Int32 throws
								// OverflowException.
								parent.ricjq = Convert.ToInt32(descriptiveLinkKey);
								// Like amyts, oezmq is set only when a DescriptiveLinkKey value
								// was actually read.
								parent.oezmq =true;
							}
							break;
						}
					case "MessageXml":
						{
							messageXmlExporter = MessageXmlExporter.GetExporter("MessageXml");
							// The children of MessageXml are gathered from a subtree reader into
							// jezob.
							parent.jezob = messageXmlExporter.psqsz(xr.ReadSubtree());

							jkkwj(xr, "MessageXml");
							break;
						}
					case "ResponseClass":
						{
							// ReadContentAsString takes the value of the attribute node the outer
							// test admits; ummwe.gqtpr then turns that text into the value stored
							// in nnyei.
							var responseClass=(string)xr.ReadContentAsString();
							parent.nnyei = ummwe.gqtpr(responseClass);
							break;
						}
					// Names not listed are ignored, including those forwarded from the default
					// cases of the exporters that delegate here.
					default:
						{
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// MessageXml exporter
	/// </summary>
	internal class MessageXmlExporter : qcrqy<ybhtu>  {
		/// <summary>
		/// Used to turn each child element into a standalone XmlElement.
		/// </summary>
		private AnyTypeExporter anyTypeExporter;

		/// <summary>
		/// Gets a exporter for MessageXml
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static MessageXmlExporter GetExporter(string elementName) {
			var e = ishkr.iscur<MessageXmlExporter>(elementName);
			if (e==null) {
				e = new MessageXmlExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MessageXmlExporter(string elementName)
		:
			base(elementName)
		{
			// AnyTypeExporter's constructor is private, so GetExporter is the only way to obtain
			// one.
			anyTypeExporter = AnyTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, ybhtu parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			List<System.Xml.XmlElement> elements;
			// Elements already in parent.xiafm are copied first, so a second call appends to what
			// was read before; a null array starts an empty list.
			if(parent.xiafm==null){
			elements=new List<System.Xml.XmlElement>();
			}else{
			elements=new List<System.Xml.XmlElement>(parent.xiafm);
			}
			do {
				// Only element nodes are collected; text, whitespace and comments between them are
				// not stored.
				if (xr.NodeType==XmlNodeType.Element) {
					// ReadElement consumes the whole child, so a Value element with a Name
					// attribute and the text 5 becomes one XmlElement holding both.
					elements.Add(anyTypeExporter.ReadElement(xr));
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
			// Written back even when nothing was read, so xiafm ends up as an empty array rather
			// than null.
			parent.xiafm=elements.ToArray();
		}
	}
}

namespace xxeeh{/// <summary>
	/// ItemInfoResponseMessageType exporter
	/// </summary>
	internal class ItemInfoResponseMessageTypeExporter : qcrqy<sowgu>  {
		/// <summary>
		/// Receives every node not matched by the cases below.
		/// </summary>
		private ResponseMessageTypeExporter responseMessageExporter;

		/// <summary>
		/// Gets a exporter for ItemInfoResponseMessageType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ItemInfoResponseMessageTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ItemInfoResponseMessageTypeExporter>(elementName);
			if (e==null) {
				e = new ItemInfoResponseMessageTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ItemInfoResponseMessageTypeExporter(string elementName)
		:
			base(elementName)
		{
			responseMessageExporter = ResponseMessageTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, sowgu parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "IsOOF":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var isOof=(string)xr.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case
								// with surrounding whitespace; "1", "0" or empty text throws
								// FormatException.
								parent.iibvf = Convert.ToBoolean(isOof);
							}
							break;
						}
					case "IsTranscriptionEnabledInMailboxConfig":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var isTranscriptionEnabled=(string)xr.Value;
								// This value goes through sqzmm.xnwzg instead of Convert.ToBoolean
								// before it is stored in snfzb.
								parent.snfzb = sqzmm.xnwzg(isTranscriptionEnabled);
							}
							break;
						}
					case "IsMailboxQuotaExceeded":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var isQuotaExceeded=(string)xr.Value;
								parent.hfmyn = Convert.ToBoolean(isQuotaExceeded);
							}
							break;
						}
					case "Greeting":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var greeting=(string)xr.Value;
								// The text is base64, so "AQID" becomes the three bytes 1, 2 and
								// 3; whitespace inside is ignored and other invalid text throws
								// FormatException.
								parent.bjzfa = Convert.FromBase64String(greeting);
							}
							break;
						}
					case "GreetingName":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var greetingName=(string)xr.Value;
								parent.njnaf = greetingName;
							}
							break;
						}
					case "TaskTimedOut":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var taskTimedOut=(string)xr.Value;
								parent.swcyq = Convert.ToBoolean(taskTimedOut);
							}
							break;
						}
					default:
						{
							// parent is passed on as an sxjim, so fields such as ResponseCode and
							// MessageText land on the same object as the item-info fields.
							responseMessageExporter.mtkvd(xr, parent);
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// Client intent response message exporter
	/// </summary>
	internal class ClientIntentResponseMessageTypeExporter : qcrqy<jlpmy>  {
		/// <summary>
		/// Gets every node other than ClientIntent through the default case.
		/// </summary>
		private ResponseMessageTypeExporter responseMessageExporter;
		/// <summary>
		/// Not set by the constructor; assigned each time a ClientIntent element is read.
		/// </summary>
		private ClientIntentTypeExporter clientIntentExporter;

		/// <summary>
		/// Gets a exporter for the client intent response message
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ClientIntentResponseMessageTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ClientIntentResponseMessageTypeExporter>(elementName);
			if (e==null) {
				e = new ClientIntentResponseMessageTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ClientIntentResponseMessageTypeExporter(string elementName)
		:
			base(elementName)
		{
			responseMessageExporter = ResponseMessageTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, jlpmy parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "ClientIntent":
						{
							clientIntentExporter = ClientIntentTypeExporter.GetExporter("ClientIntent");
							// hfvum receives the object psqsz builds from the ClientIntent
							// subtree, and a repeated ClientIntent replaces it.
							parent.hfvum = clientIntentExporter.psqsz(xr.ReadSubtree());

							jkkwj(xr, "ClientIntent");
							break;
						}
					default:
						{
							responseMessageExporter.mtkvd(xr, parent);
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// Client intent exporter
	/// </summary>
	internal class ClientIntentTypeExporter : qcrqy<yazwx>  {
		/// <summary>
		/// Assigned when an ItemId element is met; this class has no shared fallback exporter.
		/// </summary>
		private ItemIdTypeExporter itemIdExporter;

		/// <summary>
		/// Gets a exporter for the client intent
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ClientIntentTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ClientIntentTypeExporter>(elementName);
			if (e==null) {
				e = new ClientIntentTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ClientIntentTypeExporter(string elementName)
		:
			base(elementName)
		{
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, yazwx parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					// This switch has no default case, so names not listed are skipped without
					// being stored.
					switch(xr.LocalName) {
					case "ItemId":
						{
							itemIdExporter = ItemIdTypeExporter.GetExporter("ItemId");
							parent.wqeqy =itemIdExporter.psqsz(xr.ReadSubtree());

							jkkwj(xr, "ItemId");
							break;
						}
					case "Intent":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var intent=(string)xr.Value;
								// Intent and ItemVersion must be whole numbers in Int32 range, for
								// example "3" gives 3; other text throws.
								parent.jhvpl = Convert.ToInt32(intent);
							}
							break;
						}
					case "ItemVersion":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var itemVersion=(string)xr.Value;
								parent.zsusb = Convert.ToInt32(itemVersion);
							}
							break;
						}
					case "WouldRepair":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var wouldRepair=(string)xr.Value;
								parent.ylnve = Convert.ToBoolean(wouldRepair);
							}
							break;
						}
					case "PredictedAction":
						{
							if(!xr.IsEmptyElement){
								xr.Read();
								var predictedAction=(string)xr.Value;
								parent.kbhsj = vdzxa.keywi(predictedAction);
								// jnaoq is set only when PredictedAction had content, after
								// vdzxa.keywi has turned the text into kbhsj.
								parent.jnaoq = true;
							}
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// AtomicIdType exporter
	/// </summary>
	internal class AtomicIdTypeExporter:avfhc  {


		/// <summary>
		/// Gets a exporter for AtomicIdType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static AtomicIdTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<AtomicIdTypeExporter>(elementName);
			if (e==null) {
				e = new AtomicIdTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public AtomicIdTypeExporter(string elementName)
		:
			base(elementName)
		{
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public void ReadAtomicId(XmlReader xr, ypsqv parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			// Only the reader-advancing steps run here: mpjoc whenever nkzhl is set, until tlkha
			// stops the loop.
			do {
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// ItemIdType exporter
	/// </summary>
	internal class ItemIdTypeExporter : qcrqy<rollb>  {
		/// <summary>
		/// Receives nodes other than Id and ChangeKey.
		/// </summary>
		private AtomicIdTypeExporter atomicIdExporter;

		/// <summary>
		/// Gets a exporter for ItemIdType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static ItemIdTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<ItemIdTypeExporter>(elementName);
			if (e==null) {
				e = new ItemIdTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ItemIdTypeExporter(string elementName)
		:
			base(elementName)
		{
			// Fetched with a null element name, since it is used here only through ReadAtomicId.
			atomicIdExporter = AtomicIdTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, rollb parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "Id":
						{
							 // ReadContentAsString returns the attribute's value when xr sits on
							 // the Id attribute node the outer test admits.
							 parent.jesiu=(string)xr.ReadContentAsString();
							break;
						}
					case "ChangeKey":
						{
							 parent.dadwy=(string)xr.ReadContentAsString();
							break;
						}
					default:
						{
							// parent is accepted as ypsqv here, so rollb must be usable as that
							// type.
							atomicIdExporter.ReadAtomicId(xr, parent);
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// OccurrenceItemIdType exporter
	/// </summary>
	internal class OccurrenceItemIdTypeExporter : qcrqy<rurby>  {
		private AtomicIdTypeExporter atomicIdExporter;

		/// <summary>
		/// Gets a exporter for OccurrenceItemIdType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static OccurrenceItemIdTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<OccurrenceItemIdTypeExporter>(elementName);
			if (e==null) {
				e = new OccurrenceItemIdTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public OccurrenceItemIdTypeExporter(string elementName)
		:
			base(elementName)
		{
			atomicIdExporter = AtomicIdTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, rurby parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "OccurrenceId":
						{
							 // OccurrenceId and ChangeKey are kept as raw strings with no check of
							 // their format.
							 parent.sfqwy=(string)xr.ReadContentAsString();
							break;
						}
					case "ChangeKey":
						{
							 parent.hagix=(string)xr.ReadContentAsString();
							break;
						}
					default:
						{
							// As in the other id exporters, rurby is passed where ypsqv is
							// expected.
							atomicIdExporter.ReadAtomicId(xr, parent);
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// RecurringMasterItemIdType exporter
	/// </summary>
	internal class RecurringMasterItemIdTypeExporter : qcrqy<fkivq>  {
		private AtomicIdTypeExporter atomicIdExporter;

		/// <summary>
		/// Gets a exporter for RecurringMasterItemIdType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static RecurringMasterItemIdTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<RecurringMasterItemIdTypeExporter>(elementName);
			if (e==null) {
				e = new RecurringMasterItemIdTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RecurringMasterItemIdTypeExporter(string elementName)
		:
			base(elementName)
		{
			atomicIdExporter = AtomicIdTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, fkivq parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "RecurringMasterId":
						{
							 parent.phvqh=(string)xr.ReadContentAsString();
							break;
						}
					case "ChangeKey":
						{
							 parent.ehgwt=(string)xr.ReadContentAsString();
							break;
						}
					case "InstanceIndex":
						{
							 // ReadContentAsInt parses xs:int text, so "2" gives 2; text outside
							 // that form throws instead of leaving inila unchanged.
							 parent.inila=(int)xr.ReadContentAsInt();
							break;
						}
					default:
						{
							atomicIdExporter.ReadAtomicId(xr, parent);
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}

namespace xxeeh{/// <summary>
	/// RootItemIdType exporter
	/// </summary>
	internal class RootItemIdTypeExporter : qcrqy<dstlm>  {
		private AtomicIdTypeExporter atomicIdExporter;

		/// <summary>
		/// Gets a exporter for RootItemIdType
		/// </summary>
		/// <param name="elementName">Element name</param>
		/// <returns>Exporter</returns>
		public static RootItemIdTypeExporter GetExporter(string elementName) {
			var e = ishkr.iscur<RootItemIdTypeExporter>(elementName);
			if (e==null) {
				e = new RootItemIdTypeExporter(elementName);
				ishkr.tznpd(e);
			}
			return e;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RootItemIdTypeExporter(string elementName)
		:
			base(elementName)
		{
			atomicIdExporter = AtomicIdTypeExporter.GetExporter(null);
		}
		/// <summary>
		/// Export from XmlReader to object
		/// </summary>
		public override void mtkvd(XmlReader xr, dstlm parent) {
			bool start = gzoxv(xr);
			if (start) {
				mpjoc(xr);
			}
			do {
				if (xr.NodeType==XmlNodeType.Element || xr.NodeType==XmlNodeType.Attribute) {
					switch(xr.LocalName) {
					case "RootItemId":
						{
							 // This type's names are RootItemId and RootItemChangeKey, so a plain
							 // ChangeKey falls to the default case here.
							 parent.ewhsq=(string)xr.ReadContentAsString();
							break;
						}
					case "RootItemChangeKey":
						{
							 parent.euaip=(string)xr.ReadContentAsString();
							break;
						}
					default:
						{
							atomicIdExporter.ReadAtomicId(xr, parent);
							break;
						}
					} // switch
				}
				if (nkzhl) {
					mpjoc(xr);
				}
			} while (tlkha(xr));
		}
	}
}
