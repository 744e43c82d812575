/*
 * Turns XML into typed objects, with one reader class for each target type. Each class derives
 * from RO<T>, is handed out by its static SB factory, and overrides JB. JB walks the reader's
 * nodes in a do-while loop and switches on the local name of element and attribute nodes. A
 * recognised name sets one field of the target, in one of three ways: from text content, from
 * repeated children gathered into an array, or from a nested object read over a subtree by another
 * class's SB and JB. Every other name is forwarded, with the same target, to the MNV instance made
 * in the constructor.
 */
using Rebex.Exchange;

namespace Rebex.Exchange {

	/// <summary>
	/// Reads a YDW target. The FolderName children of FolderNames become the string array MY, a
	/// Mailbox element is read by KEV into SJ, and any other name is handed to the MNV fallback.
	/// </summary>
	internal class RUV : RO<YDW> {
		/// <summary>
		/// Built once in the constructor by passing a null element name to MNV.SB. It receives
		/// every local name that the switch below does not list.
		/// </summary>
		private MNV baseSerializer;
		/// <summary>
		/// Not set in the constructor. It is assigned from KEV.SB each time a Mailbox element is
		/// met, so it stays null until the first one.
		/// </summary>
		private KEV emailAddressSerializer;
		public RUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		/// <summary>
		/// Returns whatever FO.B gives for this element name. Only when that is null is a new
		/// instance built and passed to FO.N before it is returned.
		/// </summary>
		public static RUV SB(string elementName) {
			RUV serializer=FO.B<RUV>(elementName);if(serializer==null){
				serializer=new RUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		/// <summary>
		/// Fills target in place and returns nothing. Because the body is a do-while, the node the
		/// reader stands on after the opening LB/GB step is examined before FB is first called.
		/// </summary>
		public override void JB(System.Xml.XmlReader reader,YDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				// Only element and attribute nodes reach the name switch. Text, whitespace, end
				// tags and all other node types fall straight through to the YB check.
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "FolderNames":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							// The list is created before the loop. A FolderNames element with no
							// FolderName children therefore still assigns an empty array to MY,
							// not null.
							System.Collections.Generic.List<string> items=new System.Collections.Generic.List<string>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									if((subtree.LocalName)=="FolderName") {
										// Read steps from the FolderName start tag onto its first
										// child, and that node's Value is kept. For
										// <FolderName>Inbox</FolderName> this adds "Inbox".
										subtree.Read();string value=subtree.Value;
										items.Add(value);
									}
								}
								GB(subtree);
							}
							// Replaces MY as a whole. A second FolderNames element would overwrite
							// the first array rather than extend it.
							target.MY=items.ToArray();
							} break;
						case "Mailbox":{
							emailAddressSerializer=KEV.SB("Mailbox");
							// The KEV reader is given only the Mailbox subtree from ReadSubtree.
							// QB is then called on the outer reader with the same element name.
							target.SJ=emailAddressSerializer.JB((reader.ReadSubtree()));
							QB(reader,"Mailbox");
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				// Runs after every node, whichever branch handled it, including nodes the name
				// switch skipped.
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an LDW target. The Id children of Ids go into the string array BY,
	/// ReturnFullTimeZoneData goes into the SY/RY pair, and everything else goes through MNV.
	/// </summary>
	internal class PUV : RO<LDW> {
		private MNV baseSerializer;
		public PUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static PUV SB(string elementName) {
			PUV serializer=FO.B<PUV>(elementName);if(serializer==null){
				serializer=new PUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,LDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "Ids":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							System.Collections.Generic.List<string> items=new System.Collections.Generic.List<string>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									// Only children named Id are kept. Other names the loop
									// reaches add nothing but still pass through GB.
									if((subtree.LocalName)=="Id") {
										subtree.Read();string value=subtree.Value;
										items.Add(value);
									}
								}
								GB(subtree);
							}
							target.BY=items.ToArray();
							} break;
						case "ReturnFullTimeZoneData":{
							// ReadContentAsBoolean takes the XML Schema boolean forms, so "true"
							// or "1" give true and "false" or "0" give false. Other text makes the
							// call throw before either field is assigned.
							target.SY=reader.ReadContentAsBoolean();
							// RY is set only on this path and only after SY has been assigned. It
							// thus marks that the element was present even when the value read was
							// false.
							target.RY=true;
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a GDW target, whose only own field here is SJ, filled by KEV from a Mailbox element;
	/// all other names go to MNV.
	/// </summary>
	internal class NUV : RO<GDW> {
		private MNV baseSerializer;
		private KEV emailAddressSerializer;
		public NUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static NUV SB(string elementName) {
			NUV serializer=FO.B<NUV>(elementName);if(serializer==null){
				serializer=new NUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,GDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "Mailbox":{
							// KEV.SB is asked again for every Mailbox element, so the field holds
							// whatever instance that call returns.
							emailAddressSerializer=KEV.SB("Mailbox");
							target.SJ=emailAddressSerializer.JB((reader.ReadSubtree()));
							QB(reader,"Mailbox");
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a CDW target from two text elements: ConfigurationObject into PY and PromptName into
	/// NY. The rest is forwarded to MNV.
	/// </summary>
	internal class XUV : RO<CDW> {
		private MNV baseSerializer;
		public XUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static XUV SB(string elementName) {
			XUV serializer=FO.B<XUV>(elementName);if(serializer==null){
				serializer=new XUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,CDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ConfigurationObject":{
							// A self-closing <ConfigurationObject/> leaves PY untouched.
							// <ConfigurationObject></ConfigurationObject> still reaches Read,
							// lands on the end tag and stores its empty Value, so PY becomes "".
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.PY=value;
							}
						}
						break;
						case "PromptName":{
							if(!reader.IsEmptyElement) {
								// Only the first child node's value is stored. For
								// <PromptName>a<!--x-->b</PromptName>, NY becomes "a".
								reader.Read();string value=reader.Value;
								target.NY=value;
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a QDW target: ConfigurationObject as text into PY, HoursElapsedSinceLastModified as an
	/// Int32 into XY, and any other name through MNV.
	/// </summary>
	internal class IUV : RO<QDW> {
		private MNV baseSerializer;
		public IUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static IUV SB(string elementName) {
			IUV serializer=FO.B<IUV>(elementName);if(serializer==null){
				serializer=new IUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,QDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ConfigurationObject":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.PY=value;
							}
						}
						break;
						case "HoursElapsedSinceLastModified":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								// Convert.ToInt32 parses with the current culture and allows
								// surrounding whitespace, so "12" and " 12 " both give 12. The
								// text "" (from an element written as open and close tags with
								// nothing between) or "1.5" throws FormatException, and anything
								// above 2147483647 throws OverflowException. In each of these
								// cases XY is left unchanged.
								target.XY=System.Convert.ToInt32((value));
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an HDW target: the same PY and NY text fields as the CDW reader, plus AudioData
	/// decoded from Base64 into the byte array CV.
	/// </summary>
	internal class UUV : RO<HDW> {
		private MNV baseSerializer;
		public UUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static UUV SB(string elementName) {
			UUV serializer=FO.B<UUV>(elementName);if(serializer==null){
				serializer=new UUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,HDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ConfigurationObject":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.PY=value;
							}
						}
						break;
						case "PromptName":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.NY=value;
							}
						}
						break;
						case "AudioData":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								// "AQID" decodes to the three bytes 1, 2 and 3.
								// <AudioData></AudioData> gives a zero-length array, and text that
								// is not valid Base64 throws FormatException before CV is
								// assigned.
								target.CV=System.Convert.FromBase64String(value);
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an FDW target: ConfigurationObject into PY and the String children of PromptNames into
	/// the array IY. Every other name goes to MNV.
	/// </summary>
	internal class ZUV : RO<FDW> {
		private MNV baseSerializer;
		public ZUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static ZUV SB(string elementName) {
			ZUV serializer=FO.B<ZUV>(elementName);if(serializer==null){
				serializer=new ZUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,FDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ConfigurationObject":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.PY=value;
							}
						}
						break;
						case "PromptNames":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							System.Collections.Generic.List<string> items=new System.Collections.Generic.List<string>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									// Only children named String are collected. The array keeps
									// the order in which the loop reaches them, and is empty when
									// none match.
									if((subtree.LocalName)=="String") {
										subtree.Read();string value=subtree.Value;
										items.Add(value);
									}
								}
								GB(subtree);
							}
							target.IY=items.ToArray();
							} break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an MDW target, whose one own field, UY, is filled by EFV from a PhoneCallId element.
	/// </summary>
	internal class AUV : RO<MDW> {
		private MNV baseSerializer;
		private EFV phoneCallIdSerializer;
		public AUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static AUV SB(string elementName) {
			AUV serializer=FO.B<AUV>(elementName);if(serializer==null){
				serializer=new AUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,MDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "PhoneCallId":{
							phoneCallIdSerializer=EFV.SB("PhoneCallId");
							// The nested reader sees only the PhoneCallId subtree. Its result
							// replaces UY even if an earlier PhoneCallId had already set it.
							target.UY=phoneCallIdSerializer.JB((reader.ReadSubtree()));
							QB(reader,"PhoneCallId");
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a BDW target with the same shape as the MDW reader: PhoneCallId through EFV into UY,
	/// and all other names through MNV.
	/// </summary>
	internal class OUV : RO<BDW> {
		private MNV baseSerializer;
		private EFV phoneCallIdSerializer;
		public OUV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static OUV SB(string elementName) {
			OUV serializer=FO.B<OUV>(elementName);if(serializer==null){
				serializer=new OUV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,BDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "PhoneCallId":{
							phoneCallIdSerializer=EFV.SB("PhoneCallId");
							target.UY=phoneCallIdSerializer.JB((reader.ReadSubtree()));
							// QB is given the outer reader and the element name after the subtree
							// has been read. Every nested object in these readers follows this
							// same order.
							QB(reader,"PhoneCallId");
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an SDW target: ItemId through TKV into ZY and DialString as text into AY, with other
	/// names going to MNV.
	/// </summary>
	internal class KZV : RO<SDW> {
		private MNV baseSerializer;
		private TKV itemIdSerializer;
		public KZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static KZV SB(string elementName) {
			KZV serializer=FO.B<KZV>(elementName);if(serializer==null){
				serializer=new KZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,SDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ItemId":{
							// The same TKV type also reads ParentItemId in the ZDW reader and
							// PersonaId in the VJW reader; only the name passed to SB differs.
							itemIdSerializer=TKV.SB("ItemId");
							target.ZY=itemIdSerializer.JB((reader.ReadSubtree()));
							QB(reader,"ItemId");
						}
						break;
						case "DialString":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								// Set only when the element is not self-closing, so <DialString/>
								// keeps AY's earlier value.
								target.AY=value;
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an RDW target. SendingAs goes through KEV into OY, the Mailbox children of Recipients
	/// become the array CW, and the text of MailTipsRequested is passed to ZVE.D to set KL.
	/// </summary>
	internal class VZV : RO<RDW> {
		private MNV baseSerializer;
		/// <summary>
		/// Shared by the SendingAs and Recipients branches. After a Recipients list it holds the
		/// instance obtained for "Mailbox", and after SendingAs the one obtained for "SendingAs".
		/// </summary>
		private KEV emailAddressSerializer;
		public VZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static VZV SB(string elementName) {
			VZV serializer=FO.B<VZV>(elementName);if(serializer==null){
				serializer=new VZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,RDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "SendingAs":{
							emailAddressSerializer=KEV.SB("SendingAs");
							target.OY=emailAddressSerializer.JB((reader.ReadSubtree()));
							QB(reader,"SendingAs");
						}
						break;
						case "Recipients":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							// Each Mailbox child is read by KEV from its own subtree and appended.
							// CW keeps the recipients in reading order and is an empty array when
							// none match.
							System.Collections.Generic.List<HCT> items=new System.Collections.Generic.List<HCT>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									if((subtree.LocalName)=="Mailbox") {
										emailAddressSerializer=KEV.SB("Mailbox");
										items.Add(emailAddressSerializer.JB((subtree.ReadSubtree())));
										QB(reader,"Mailbox");
									}
								}
								GB(subtree);
							}
							target.CW=items.ToArray();
							} break;
						case "MailTipsRequested":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								// ZVE.D receives the raw text. A self-closing MailTipsRequested
								// never reaches it, so KL then keeps its prior value.
								target.KL=ZVE.D((value));
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a PDW target, whose one own field here is MailboxSmtpAddress, stored as text in UW;
	/// every other name goes to MNV.
	/// </summary>
	internal class EZV : RO<PDW> {
		private MNV baseSerializer;
		public EZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static EZV SB(string elementName) {
			EZV serializer=FO.B<EZV>(elementName);if(serializer==null){
				serializer=new EZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,PDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "MailboxSmtpAddress":{
							// A self-closing element is skipped, so UW stays as it was instead of
							// becoming an empty string.
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.UW=value;
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an NDW target. ContactDataShape and SearchScope are read as strings and passed to
	/// HEE.D and CTE.D. ParentFolderIds becomes a mixed array of folder identifiers,
	/// UnresolvedEntry is kept as text, and ReturnFullContactData is read as a boolean.
	/// </summary>
	internal class TZV : RO<NDW> {
		private MNV baseSerializer;
		private DEV distinguishedFolderIdSerializer;
		private TEV folderIdSerializer;
		public TZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static TZV SB(string elementName) {
			TZV serializer=FO.B<TZV>(elementName);if(serializer==null){
				serializer=new TZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,NDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ContactDataShape":{
							{
								// Read with ReadContentAsString at the current node, with no
								// IsEmptyElement test, unlike the text cases such as
								// UnresolvedEntry below.
								string value=reader.ReadContentAsString();
								target.DL=HEE.D((value));
								// JL is set only after HEE.D has returned and DL has been
								// assigned. If HEE.D throws, JL keeps its earlier value.
								target.JL=true;
							}
						}
						break;
						case "ParentFolderIds":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							// Items are held as MCT, so DistinguishedFolderId and FolderId entries
							// share one array in the order they are read.
							System.Collections.Generic.List<MCT> items=new System.Collections.Generic.List<MCT>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									// The inner switch has no default, so any other child name
									// adds nothing to VL.
									switch(subtree.LocalName) {
										case "DistinguishedFolderId":{
											distinguishedFolderIdSerializer=DEV.SB("DistinguishedFolderId");
											items.Add((MCT)distinguishedFolderIdSerializer.JB((subtree.ReadSubtree())));
											QB(reader,"DistinguishedFolderId");
										}
										break;
										case "FolderId":{
											folderIdSerializer=TEV.SB("FolderId");
											items.Add((MCT)folderIdSerializer.JB((subtree.ReadSubtree())));
											QB(reader,"FolderId");
										}
										break;
									}
								}
								GB(subtree);
							}
							target.VL=items.ToArray();
							} break;
						case "UnresolvedEntry":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.EL=value;
							}
						}
						break;
						case "ReturnFullContactData":{
							{
								// Unlike ReturnFullTimeZoneData in the LDW reader, no companion
								// flag is set here; TL alone holds the value.
								target.TL=reader.ReadContentAsBoolean();
							}
						}
						break;
						case "SearchScope":{
							{
								string value=reader.ReadContentAsString();
								// No presence flag accompanies WL, in contrast to the JL flag set
								// with DL above.
								target.WL=CTE.D((value));
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an XDW target. The TokenRequest children of TokenRequests are each read by WPV and
	/// stored as the XKW array YL, and all other names go to MNV.
	/// </summary>
	internal class WZV : RO<XDW> {
		private MNV baseSerializer;
		private WPV tokenRequestSerializer;
		public WZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static WZV SB(string elementName) {
			WZV serializer=FO.B<WZV>(elementName);if(serializer==null){
				serializer=new WZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,XDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "TokenRequests":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							System.Collections.Generic.List<XKW> items=new System.Collections.Generic.List<XKW>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									if((subtree.LocalName)=="TokenRequest") {
										tokenRequestSerializer=WPV.SB("TokenRequest");
										// Each TokenRequest gets its own subtree reader, which
										// stops at the end of that child element.
										items.Add(tokenRequestSerializer.JB((subtree.ReadSubtree())));
										QB(reader,"TokenRequest");
									}
								}
								GB(subtree);
							}
							target.YL=items.ToArray();
							} break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an IDW target: one AttachmentShape object through DPV into LL, and the AttachmentId
	/// children of AttachmentIds through YKV into the NLT array GL.
	/// </summary>
	internal class DZV : RO<IDW> {
		private MNV baseSerializer;
		private DPV attachmentShapeSerializer;
		private YKV attachmentIdSerializer;
		public DZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static DZV SB(string elementName) {
			DZV serializer=FO.B<DZV>(elementName);if(serializer==null){
				serializer=new DZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,IDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "AttachmentShape":{
							attachmentShapeSerializer=DPV.SB("AttachmentShape");
							// LL takes whatever JB returns for the AttachmentShape subtree, and a
							// later AttachmentShape replaces it.
							target.LL=attachmentShapeSerializer.JB((reader.ReadSubtree()));
							QB(reader,"AttachmentShape");
						}
						break;
						case "AttachmentIds":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							System.Collections.Generic.List<NLT> items=new System.Collections.Generic.List<NLT>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									if((subtree.LocalName)=="AttachmentId") {
										attachmentIdSerializer=YKV.SB("AttachmentId");
										items.Add(attachmentIdSerializer.JB((subtree.ReadSubtree())));
										QB(reader,"AttachmentId");
									}
								}
								GB(subtree);
							}
							target.GL=items.ToArray();
							} break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a UDW target with only the AttachmentIds list of the IDW reader, filling GL the same
	/// way. An AttachmentShape element here would fall to MNV.
	/// </summary>
	internal class JZV : RO<UDW> {
		private MNV baseSerializer;
		private YKV attachmentIdSerializer;
		public JZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static JZV SB(string elementName) {
			JZV serializer=FO.B<JZV>(elementName);if(serializer==null){
				serializer=new JZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,UDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "AttachmentIds":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							System.Collections.Generic.List<NLT> items=new System.Collections.Generic.List<NLT>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									if((subtree.LocalName)=="AttachmentId") {
										attachmentIdSerializer=YKV.SB("AttachmentId");
										items.Add(attachmentIdSerializer.JB((subtree.ReadSubtree())));
										QB(reader,"AttachmentId");
									}
								}
								GB(subtree);
							}
							// Assigned even when no AttachmentId children matched, leaving GL as
							// an empty array.
							target.GL=items.ToArray();
							} break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a ZDW target: ParentItemId through TKV into CL, and the Attachments list into QL,
	/// which mixes file and item attachments.
	/// </summary>
	internal class YZV : RO<ZDW> {
		private MNV baseSerializer;
		private TKV itemIdSerializer;
		private ZTV fileAttachmentSerializer;
		private OTV itemAttachmentSerializer;
		public YZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static YZV SB(string elementName) {
			YZV serializer=FO.B<YZV>(elementName);if(serializer==null){
				serializer=new YZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,ZDW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ParentItemId":{
							itemIdSerializer=TKV.SB("ParentItemId");
							target.CL=itemIdSerializer.JB((reader.ReadSubtree()));
							QB(reader,"ParentItemId");
						}
						break;
						case "Attachments":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							// Both attachment kinds are cast to GHT so they can share one list.
							// FileAttachment and ItemAttachment entries keep the order they were
							// read in.
							System.Collections.Generic.List<GHT> items=new System.Collections.Generic.List<GHT>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									// With no default branch, children of any other name add
									// nothing to QL.
									switch(subtree.LocalName) {
										case "FileAttachment":{
											fileAttachmentSerializer=ZTV.SB("FileAttachment");
											items.Add((GHT)fileAttachmentSerializer.JB((subtree.ReadSubtree())));
											QB(reader,"FileAttachment");
										}
										break;
										case "ItemAttachment":{
											itemAttachmentSerializer=OTV.SB("ItemAttachment");
											items.Add((GHT)itemAttachmentSerializer.JB((subtree.ReadSubtree())));
											QB(reader,"ItemAttachment");
										}
										break;
									}
								}
								GB(subtree);
							}
							target.QL=items.ToArray();
							} break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an ADW target: Identity as text into HL, and the String children of Properties into
	/// the array YD.
	/// </summary>
	internal class LZV : RO<ADW> {
		private MNV baseSerializer;
		public LZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static LZV SB(string elementName) {
			LZV serializer=FO.B<LZV>(elementName);if(serializer==null){
				serializer=new LZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,ADW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "Identity":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.HL=value;
							}
						}
						break;
						case "Properties":{
							System.Xml.XmlReader subtree=reader.ReadSubtree();
							System.Collections.Generic.List<string> items=new System.Collections.Generic.List<string>();
							while(HB(subtree)) {
								if(reader.NodeType==System.Xml.XmlNodeType.Element) {
									if((subtree.LocalName)=="String") {
										subtree.Read();string value=subtree.Value;
										items.Add(value);
									}
								}
								GB(subtree);
							}
							// Assigned even when no String children were found, giving YD an empty
							// array.
							target.YD=items.ToArray();
							} break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads an ODW target, whose one own field here, ExternalDirectoryObjectId, is stored as text
	/// in FL; other names go to MNV.
	/// </summary>
	internal class GZV : RO<ODW> {
		private MNV baseSerializer;
		public GZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static GZV SB(string elementName) {
			GZV serializer=FO.B<GZV>(elementName);if(serializer==null){
				serializer=new GZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,ODW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "ExternalDirectoryObjectId":{
							if(!reader.IsEmptyElement) {
								reader.Read();string value=reader.Value;
								target.FL=value;
							}
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a KJW target from two nested objects: Association through CPV into ML, and Master
	/// through JPV into BL.
	/// </summary>
	internal class CZV : RO<KJW> {
		private MNV baseSerializer;
		private CPV associationSerializer;
		private JPV masterSerializer;
		public CZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static CZV SB(string elementName) {
			CZV serializer=FO.B<CZV>(elementName);if(serializer==null){
				serializer=new CZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,KJW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "Association":{
							associationSerializer=CPV.SB("Association");
							target.ML=associationSerializer.JB((reader.ReadSubtree()));
							QB(reader,"Association");
						}
						break;
						case "Master":{
							masterSerializer=JPV.SB("Master");
							// Each case assigns only its own field, so the result does not depend
							// on whether Master comes before or after Association.
							target.BL=masterSerializer.JB((reader.ReadSubtree()));
							QB(reader,"Master");
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
	/// <summary>
	/// Reads a VJW target: PersonaId through TKV into SL, and EmailAddress through KEV into WJ. Any
	/// other name is left to MNV, which writes into the same VJW instance.
	/// </summary>
	internal class QZV : RO<VJW> {
		private MNV baseSerializer;
		private TKV itemIdSerializer;
		private KEV emailAddressSerializer;
		public QZV(string elementName) : base(elementName) {
			baseSerializer=MNV.SB(null);
		}
		public static QZV SB(string elementName) {
			QZV serializer=FO.B<QZV>(elementName);if(serializer==null){
				serializer=new QZV(elementName);
				FO.N(serializer);
			}return serializer;
		}
		public override void JB(System.Xml.XmlReader reader,VJW target) {
			if(LB(reader)) {
				GB(reader);
			}
			do {
				switch(reader.NodeType) {
					case System.Xml.XmlNodeType.Element:
					case System.Xml.XmlNodeType.Attribute:
					switch(reader.LocalName) {
						case "PersonaId":{
							itemIdSerializer=TKV.SB("PersonaId");
							target.SL=itemIdSerializer.JB((reader.ReadSubtree()));
							QB(reader,"PersonaId");
						}
						break;
						case "EmailAddress":{
							emailAddressSerializer=KEV.SB("EmailAddress");
							// WJ takes the value KEV's JB returns for the EmailAddress subtree,
							// replacing any earlier one.
							target.WJ=emailAddressSerializer.JB((reader.ReadSubtree()));
							QB(reader,"EmailAddress");
						}
						break;
						default:{
							baseSerializer.JB(reader,target);} break;
					}
					;break;
				}
				if(YB) {
					GB(reader);
				}
			} while(FB(reader));
		}
	}
}
