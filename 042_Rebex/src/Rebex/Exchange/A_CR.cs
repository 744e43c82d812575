/*
 * Fills fields of request and data objects from XML, with each class handling one target type read
 * from an XmlReader. Every class follows the same pattern. A static MH returns what AA.N<T>(name)
 * yields, or builds a new instance and passes it to AA.A when that call returns null. FH then
 * walks the reader node by node and switches on the local name of element and attribute nodes. A
 * recognised name sets a target field from raw text, from a Convert or R conversion, or from a
 * nested parser run on ReadSubtree. Any other name goes to the MDR instance made in the
 * constructor, together with the same target.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace Rebex.Exchange
{
	#pragma warning disable
	/// <summary>
	/// Fills an FPJ: ContactId goes to PR and GroupId to MR, each parsed by the WL instance for
	/// that element name.
	/// </summary>
	internal class ACR : PA<FPJ>
	{
		/// <summary>
		/// The name is passed to PA, but the MDR instance is requested with a null name, not this
		/// parser's name.
		/// </summary>
		public ACR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		/// <summary>
		/// Returns the result of AA.N&lt;ACR&gt;(name) when it is not null; only on the null path
		/// is the constructor, with its MDR.MH(null) call, run and the new object given to AA.A.
		/// </summary>
		public static ACR MH(string name)
		{
			ACR parser=AA.N<ACR>(name);
			if(parser==null)
			{
				parser=new ACR(name);
				AA.A(parser);
			}
			return parser;
		}

		/// <summary>
		/// Set once in the constructor; it receives every element or attribute name that has no
		/// case of its own below.
		/// </summary>
		private MDR baseParser;
		/// <summary>
		/// Reassigned from WL.MH just before each use, so its earlier value never affects the
		/// result.
		/// </summary>
		private WL idParser;

		/// <summary>
		/// The do-while shape means the node current on entry, after the optional YH step, is
		/// examined before NH is first called.
		/// </summary>
		public override void FH(XmlReader reader,FPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				// Only element and attribute nodes are dispatched; text, whitespace, end tags and
				// other node types fall through to the DH check.
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ContactId":
						this.idParser=WL.MH("ContactId");
						// ReadSubtree hands WL a reader limited to this ContactId element and its
						// descendants; the returned value is stored in PR without further
						// conversion.
						target.PR=this.idParser.FH(reader.ReadSubtree());
						this.ZH(reader,"ContactId");
						break;
						case "GroupId":
						this.idParser=WL.MH("GroupId");
						target.MR=this.idParser.FH(reader.ReadSubtree());
						this.ZH(reader,"GroupId");
						break;
						// Names not matched here are passed, with the same reader and target
						// object, to the MDR instance.
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Same two cases as ACR but fills a DPJ, with ContactId into PR and GroupId into MR.
	/// </summary>
	internal class LCR : PA<DPJ>
	{
		public LCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static LCR MH(string name)
		{
			LCR parser=AA.N<LCR>(name);
			if(parser==null)
			{
				parser=new LCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private WL idParser;

		public override void FH(XmlReader reader,DPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ContactId":
						this.idParser=WL.MH("ContactId");
						target.PR=this.idParser.FH(reader.ReadSubtree());
						this.ZH(reader,"ContactId");
						break;
						case "GroupId":
						this.idParser=WL.MH("GroupId");
						target.MR=this.idParser.FH(reader.ReadSubtree());
						this.ZH(reader,"GroupId");
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a CPJ from three plain-text elements and a GroupId parsed by WL into MR.
	/// </summary>
	internal class MCR : PA<CPJ>
	{
		public MCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static MCR MH(string name)
		{
			MCR parser=AA.N<MCR>(name);
			if(parser==null)
			{
				parser=new MCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private WL idParser;

		public override void FH(XmlReader reader,CPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "TelUriAddress":
						// A self-closing <TelUriAddress/> leaves VR unchanged. Otherwise Read
						// moves to the first child node and its Value is stored, so
						// <TelUriAddress>tel:100</TelUriAddress> sets VR to "tel:100".
						// <TelUriAddress></TelUriAddress> is not an empty element, so Read lands
						// on the end tag and VR becomes an empty string.
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string TelUriAddress=reader.Value;
							target.VR=TelUriAddress;
						}
						break;
						// Only the first child node is read, so content split by a comment or
						// CDATA section keeps just its first piece; the same holds for every text
						// case in this file.
						case "ImContactSipUriAddress":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string ImContactSipUriAddress=reader.Value;
							target.XR=ImContactSipUriAddress;
						}
						break;
						case "ImTelephoneNumber":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string ImTelephoneNumber=reader.Value;
							target.QR=ImTelephoneNumber;
						}
						break;
						case "GroupId":
						this.idParser=WL.MH("GroupId");
						target.MR=this.idParser.FH(reader.ReadSubtree());
						this.ZH(reader,"GroupId");
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a YPJ: ImAddress text goes to ER, DisplayName text to IR, and GroupId through WL into
	/// MR.
	/// </summary>
	internal class HCR : PA<YPJ>
	{
		public HCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static HCR MH(string name)
		{
			HCR parser=AA.N<HCR>(name);
			if(parser==null)
			{
				parser=new HCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private WL idParser;

		public override void FH(XmlReader reader,YPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ImAddress":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string ImAddress=reader.Value;
							target.ER=ImAddress;
						}
						break;
						case "DisplayName":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string DisplayName=reader.Value;
							target.IR=DisplayName;
						}
						break;
						case "GroupId":
						this.idParser=WL.MH("GroupId");
						target.MR=this.idParser.FH(reader.ReadSubtree());
						this.ZH(reader,"GroupId");
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a ZPJ: ID text is stored unchanged in WK, and DisableReason text is converted by EHR.R
	/// into RK.
	/// </summary>
	internal class PCR : PA<ZPJ>
	{
		public PCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static PCR MH(string name)
		{
			PCR parser=AA.N<PCR>(name);
			if(parser==null)
			{
				parser=new PCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,ZPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ID":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string id=reader.Value;
							target.WK=id;
						}
						break;
						// EHR.R receives the raw text of the first child node; a self-closing
						// DisableReason skips the call and leaves RK as it was.
						case "DisableReason":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string disableReason=reader.Value;
							target.RK=EHR.R(disableReason);
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a TPJ, handling only ID, which is copied as text into WK.
	/// </summary>
	internal class BCR : PA<TPJ>
	{
		public BCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static BCR MH(string name)
		{
			BCR parser=AA.N<BCR>(name);
			if(parser==null)
			{
				parser=new BCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,TPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "ID":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string id=reader.Value;
							target.WK=id;
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills an NPJ; its one own case decodes the Manifest element.
	/// </summary>
	internal class OCR : PA<NPJ>
	{
		public OCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static OCR MH(string name)
		{
			OCR parser=AA.N<OCR>(name);
			if(parser==null)
			{
				parser=new OCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,NPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "Manifest":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string manifest=reader.Value;
							// Convert.FromBase64String turns text such as "AQID" into the bytes
							// {1, 2, 3}. Text that is not valid base64 throws FormatException,
							// which FH does not catch.
							target.KK=Convert.FromBase64String(manifest);
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills an APJ: a list of item identifiers of four kinds into JK, plus the IsJunk and MoveItem
	/// booleans.
	/// </summary>
	internal class GCR : PA<APJ>
	{
		public GCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static GCR MH(string name)
		{
			GCR parser=AA.N<GCR>(name);
			if(parser==null)
			{
				parser=new GCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private DL idRangesParser;
		private RL masterIdParser;
		private WL itemIdParser;
		/// <summary>
		/// Each of these parser fields is reassigned from its MH call right before use inside the
		/// ItemIds loop.
		/// </summary>
		private KL occurrenceIdParser;

		public override void FH(XmlReader reader,APJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						// Builds JK in document order from the children of ItemIds. Each known
						// kind is parsed by its own nested parser and cast to GIK, so a result of
						// another type throws InvalidCastException. For example, an ItemId
						// followed by an OccurrenceItemId gives a two-element JK with the WL
						// result first. Unknown children are ignored, and when none match, JK is
						// an empty array, not null.
						case "ItemIds":
						{
							XmlReader idsReader=reader.ReadSubtree();
							List<GIK> itemIds=new List<GIK>();
							while(this.TH(idsReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(idsReader.LocalName)
									{
										case "RecurringMasterItemIdRanges":
										this.idRangesParser=DL.MH("RecurringMasterItemIdRanges");
										itemIds.Add((GIK)this.idRangesParser.FH(idsReader.ReadSubtree()));
										this.ZH(reader,"RecurringMasterItemIdRanges");
										break;
										case "RecurringMasterItemId":
										this.masterIdParser=RL.MH("RecurringMasterItemId");
										itemIds.Add((GIK)this.masterIdParser.FH(idsReader.ReadSubtree()));
										this.ZH(reader,"RecurringMasterItemId");
										break;
										case "ItemId":
										this.itemIdParser=WL.MH("ItemId");
										itemIds.Add((GIK)this.itemIdParser.FH(idsReader.ReadSubtree()));
										this.ZH(reader,"ItemId");
										break;
										case "OccurrenceItemId":
										this.occurrenceIdParser=KL.MH("OccurrenceItemId");
										itemIds.Add((GIK)this.occurrenceIdParser.FH(idsReader.ReadSubtree()));
										this.ZH(reader,"OccurrenceItemId");
										break;
									}
								}
								this.YH(idsReader);
							}
							target.JK=itemIds.ToArray();
						}
						break;
						// IsJunk and MoveItem use the reader's ReadContentAsBoolean, which follows
						// XML Schema rules ("true", "false", "1", "0"), unlike the
						// Convert.ToBoolean calls elsewhere in this file.
						case "IsJunk":
						target.SK=reader.ReadContentAsBoolean();
						break;
						case "MoveItem":
						target.FK=reader.ReadContentAsBoolean();
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Has no cases of its own: every element or attribute node goes to the MDR instance, so an LPJ
	/// receives only what that call fills.
	/// </summary>
	internal class UCR : PA<LPJ>
	{
		public UCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static UCR MH(string name)
		{
			UCR parser=AA.N<UCR>(name);
			if(parser==null)
			{
				parser=new UCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,LPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Like UCR, with no cases of its own; the MPJ target is filled solely through the MDR
	/// instance.
	/// </summary>
	internal class ICR : PA<MPJ>
	{
		public ICR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static ICR MH(string name)
		{
			ICR parser=AA.N<ICR>(name);
			if(parser==null)
			{
				parser=new ICR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,MPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills an HPJ from four plain-text elements: ImageBase64, EmailText, PortalText and
	/// DisclaimerText.
	/// </summary>
	internal class VCR : PA<HPJ>
	{
		public VCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static VCR MH(string name)
		{
			VCR parser=AA.N<VCR>(name);
			if(parser==null)
			{
				parser=new VCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,HPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						// The base64 text is stored undecoded as a string in DK, unlike OCR's
						// Manifest, which is converted to bytes.
						case "ImageBase64":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string imageBase64=reader.Value;
							target.DK=imageBase64;
						}
						break;
						case "EmailText":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string emailText=reader.Value;
							target.CK=emailText;
						}
						break;
						case "PortalText":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string portalText=reader.Value;
							target.YK=portalText;
						}
						break;
						case "DisclaimerText":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string disclaimerText=reader.Value;
							target.ZK=disclaimerText;
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a PPJ with the list of actions found under Actions.
	/// </summary>
	internal class XCR : PA<PPJ>
	{
		public XCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static XCR MH(string name)
		{
			XCR parser=AA.N<XCR>(name);
			if(parser==null)
			{
				parser=new XCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private ASR actionParser;

		public override void FH(XmlReader reader,PPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						// Each Action child is parsed by the ASR instance into an FLJ and appended
						// in document order. Other children are skipped, and TK is an empty array
						// when no Action is present.
						case "Actions":
						{
							XmlReader actionsReader=reader.ReadSubtree();
							List<FLJ> actions=new List<FLJ>();
							while(this.TH(actionsReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(actionsReader.LocalName)
									{
										case "Action":
										this.actionParser=ASR.MH("Action");
										actions.Add(this.actionParser.FH(actionsReader.ReadSubtree()));
										this.ZH(reader,"Action");
										break;
									}
								}
								this.YH(actionsReader);
							}
							target.TK=actions.ToArray();
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Like UCR, with no cases of its own; the BPJ target is filled only through the MDR instance.
	/// </summary>
	internal class QCR : PA<BPJ>
	{
		public QCR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static QCR MH(string name)
		{
			QCR parser=AA.N<QCR>(name);
			if(parser==null)
			{
				parser=new QCR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,BPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills an OPJ: a list of extension id strings into NK, UserParameters through LSR into AK,
	/// and IsDebug into LK with the MK flag.
	/// </summary>
	internal class ECR : PA<OPJ>
	{
		public ECR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static ECR MH(string name)
		{
			ECR parser=AA.N<ECR>(name);
			if(parser==null)
			{
				parser=new ECR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private LSR userParametersParser;

		public override void FH(XmlReader reader,OPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "RequestedExtensionIds":
						{
							XmlReader idsReader=reader.ReadSubtree();
							List<string> extensionIds=new List<string>();
							while(this.TH(idsReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(idsReader.LocalName)
									{
										// Each String child contributes the Value of the node
										// after its start tag, so
										// <String>a</String><String>b</String> gives NK = {"a",
										// "b"}.
										case "String":
										idsReader.Read();
										string String=idsReader.Value;
										extensionIds.Add(String);
										break;
									}
								}
								this.YH(idsReader);
							}
							target.NK=extensionIds.ToArray();
						}
						break;
						case "UserParameters":
						this.userParametersParser=LSR.MH("UserParameters");
						target.AK=this.userParametersParser.FH(reader.ReadSubtree());
						this.ZH(reader,"UserParameters");
						break;
						// Convert.ToBoolean accepts "True" or "False" in any case, with
						// surrounding whitespace; "1" or an empty value throws FormatException. MK
						// is set only after the conversion returns, so it marks that IsDebug was
						// present and parsed.
						case "IsDebug":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string isDebug=reader.Value;
							target.LK=Convert.ToBoolean(isDebug);
							target.MK=true;
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a GPJ: the item shape, folders to ignore, three optional scalars each paired with a
	/// presence flag, and a list of conversations.
	/// </summary>
	internal class WYR : PA<GPJ>
	{
		public WYR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static WYR MH(string name)
		{
			WYR parser=AA.N<WYR>(name);
			if(parser==null)
			{
				parser=new WYR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private SDR itemShapeParser;
		private JH distinguishedFolderIdParser;
		private WH folderIdParser;
		private MSR conversationParser;

		public override void FH(XmlReader reader,GPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						// The SDR result for ItemShape is stored in HK as returned.
						case "ItemShape":
						this.itemShapeParser=SDR.MH("ItemShape");
						target.HK=this.itemShapeParser.FH(reader.ReadSubtree());
						this.ZH(reader,"ItemShape");
						break;
						// Both DistinguishedFolderId (parsed by JH) and FolderId (parsed by WH)
						// results are cast to GXK and kept in document order in PK. A mix of both
						// kinds is allowed, and an element with no such children yields an empty
						// array.
						case "FoldersToIgnore":
						{
							XmlReader foldersReader=reader.ReadSubtree();
							List<GXK> foldersToIgnore=new List<GXK>();
							while(this.TH(foldersReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(foldersReader.LocalName)
									{
										case "DistinguishedFolderId":
										this.distinguishedFolderIdParser=JH.MH("DistinguishedFolderId");
										foldersToIgnore.Add((GXK)this.distinguishedFolderIdParser.FH(foldersReader.ReadSubtree()));
										this.ZH(reader,"DistinguishedFolderId");
										break;
										case "FolderId":
										this.folderIdParser=WH.MH("FolderId");
										foldersToIgnore.Add((GXK)this.folderIdParser.FH(foldersReader.ReadSubtree()));
										this.ZH(reader,"FolderId");
										break;
									}
								}
								this.YH(foldersReader);
							}
							target.PK=foldersToIgnore.ToArray();
						}
						break;
						// Convert.ToInt32 uses the current culture. "50" sets BK to 50 and then GK
						// to true, while "3000000000" throws OverflowException before GK is
						// touched.
						case "MaxItemsToReturn":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string maxItems=reader.Value;
							target.BK=Convert.ToInt32(maxItems);
							target.GK=true;
						}
						break;
						// SortOrder and MailboxScope follow the same pair pattern: the R
						// conversion result goes in one field, and its companion flag is set only
						// after that call returns.
						case "SortOrder":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string sortOrder=reader.Value;
							target.UK=WPR.R(sortOrder);
							target.IK=true;
						}
						break;
						case "MailboxScope":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string mailboxScope=reader.Value;
							target.VK=ILR.R(mailboxScope);
							target.XK=true;
						}
						break;
						// Each Conversation child is parsed by the MSR instance into a CLJ; QK
						// receives them in document order, or an empty array if there are none.
						case "Conversations":
						{
							XmlReader conversationsReader=reader.ReadSubtree();
							List<CLJ> conversations=new List<CLJ>();
							while(this.TH(conversationsReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(conversationsReader.LocalName)
									{
										case "Conversation":
										this.conversationParser=MSR.MH("Conversation");
										conversations.Add(this.conversationParser.FH(conversationsReader.ReadSubtree()));
										this.ZH(reader,"Conversation");
										break;
									}
								}
								this.YH(conversationsReader);
							}
							target.QK=conversations.ToArray();
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills a UPJ: two booleans, EK and WJ, and a list of folder identifiers in RJ.
	/// </summary>
	internal class RYR : PA<UPJ>
	{
		public RYR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static RYR MH(string name)
		{
			RYR parser=AA.N<RYR>(name);
			if(parser==null)
			{
				parser=new RYR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;
		private JH distinguishedFolderIdParser;
		private WH folderIdParser;

		public override void FH(XmlReader reader,UPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						// ReadFlag and SuppressReadReceipts are converted with Convert.ToBoolean
						// but set no companion flag, unlike IsDebug or MaxItemsToReturn.
						case "ReadFlag":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string readFlag=reader.Value;
							target.EK=Convert.ToBoolean(readFlag);
						}
						break;
						case "SuppressReadReceipts":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string suppressReadReceipts=reader.Value;
							target.WJ=Convert.ToBoolean(suppressReadReceipts);
						}
						break;
						// Collected exactly like FoldersToIgnore in WYR, with JH and WH results
						// cast to GXK, but stored in RJ.
						case "FolderIds":
						{
							XmlReader foldersReader=reader.ReadSubtree();
							List<GXK> folderIds=new List<GXK>();
							while(this.TH(foldersReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(foldersReader.LocalName)
									{
										case "DistinguishedFolderId":
										this.distinguishedFolderIdParser=JH.MH("DistinguishedFolderId");
										folderIds.Add((GXK)this.distinguishedFolderIdParser.FH(foldersReader.ReadSubtree()));
										this.ZH(reader,"DistinguishedFolderId");
										break;
										case "FolderId":
										this.folderIdParser=WH.MH("FolderId");
										folderIds.Add((GXK)this.folderIdParser.FH(foldersReader.ReadSubtree()));
										this.ZH(reader,"FolderId");
										break;
									}
								}
								this.YH(foldersReader);
							}
							target.RJ=folderIds.ToArray();
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	/// <summary>
	/// Fills an IPJ with a mailbox list and paging settings; PageSize, PageDirection and
	/// SearchArchiveOnly each also set a presence flag.
	/// </summary>
	internal class KYR : PA<IPJ>
	{
		public KYR(string name) : base(name)
		{
			this.baseParser=MDR.MH(null);
		}

		public static KYR MH(string name)
		{
			KYR parser=AA.N<KYR>(name);
			if(parser==null)
			{
				parser=new KYR(name);
				AA.A(parser);
			}
			return parser;
		}

		private MDR baseParser;

		public override void FH(XmlReader reader,IPJ target)
		{
			if(this.CH(reader))this.YH(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						// Each LegacyDN child adds the Value of the node after its start tag, so
						// two entries "a" and "b" give KJ = {"a", "b"}. An empty Mailboxes element
						// gives an empty array.
						case "Mailboxes":
						{
							XmlReader mailboxesReader=reader.ReadSubtree();
							List<string> mailboxes=new List<string>();
							while(this.TH(mailboxesReader))
							{
								if(reader.NodeType==XmlNodeType.Element)
								{
									switch(mailboxesReader.LocalName)
									{
										case "LegacyDN":
										mailboxesReader.Read();
										string LegacyDN=mailboxesReader.Value;
										mailboxes.Add(LegacyDN);
										break;
									}
								}
								this.YH(mailboxesReader);
							}
							target.KJ=mailboxes.ToArray();
						}
						break;
						// "25" sets JJ to 25 and then SJ to true; text that is not an Int32 throws
						// before SJ is set.
						case "PageSize":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string pageSize=reader.Value;
							target.JJ=Convert.ToInt32(pageSize);
							target.SJ=true;
						}
						break;
						// Kept as raw text in FJ with no presence flag; a self-closing element
						// leaves FJ as before.
						case "PageItemReference":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string pageItemReference=reader.Value;
							target.FJ=pageItemReference;
						}
						break;
						// RPR.R converts the text into DJ, and CJ is set only once that conversion
						// has returned.
						case "PageDirection":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string pageDirection=reader.Value;
							target.DJ=RPR.R(pageDirection);
							target.CJ=true;
						}
						break;
						// Same pattern as IsDebug: YJ holds the Convert.ToBoolean result and ZJ
						// records that the value was present and parsed.
						case "SearchArchiveOnly":
						if(!reader.IsEmptyElement)
						{
							reader.Read();
							string searchArchiveOnly=reader.Value;
							target.YJ=Convert.ToBoolean(searchArchiveOnly);
							target.ZJ=true;
						}
						break;
						default:
						this.baseParser.FH(reader,target);
						break;
					}
				}
				if(this.DH)this.YH(reader);
			}while(this.NH(reader));
		}
	}

	#pragma warning restore
}
