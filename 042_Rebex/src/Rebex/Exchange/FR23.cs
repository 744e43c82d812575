/*
 * Parses rule XML from an XmlReader into object graphs. CLV reads a rule's scalar fields and
 * passes its Conditions and Exceptions subtrees to QLV and its Actions subtree to MLV. QLV and MLV
 * pass nested parts down further: dates to HLV, sizes to FLV, folders to BLV, addresses to KEV and
 * replies to TKV. Every JB override runs the same loop: an optional GB step, then a do/while that
 * dispatches on the LocalName of each element or attribute until FB returns false. Every parser
 * class gets its instances through a static SB that asks FO.B by name and registers a newly built
 * instance with FO.N only when FO.B returns null.
 */
namespace Rebex.Exchange
{
	using System.Xml;

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Reads one rule element into a ZST. Scalar children are written straight onto the target, and
	/// the three container children are handed to nested parsers through ReadSubtree.
	/// </summary>
	internal class CLV : RO<ZST>
	{
		/// <summary>
		/// Reassigned from QLV.SB each time a Conditions or Exceptions element is met, so it holds
		/// an instance for whichever of the two was read last.
		/// </summary>
		private QLV predicatesParser;
		private MLV actionsParser;

		public CLV(string name) : base(name)
		{
		}

		/// <summary>
		/// Returns the instance FO.B yields for this name. Only when that is null does it construct
		/// a new CLV and hand it to FO.N before returning it, so two calls with the same name are
		/// served from the same FO.B lookup.
		/// </summary>
		public static CLV SB(string name)
		{
			CLV instance = FO.B<CLV>(name);
			if (instance == null)
			{
				instance = new CLV(name);
				FO.N(instance);
			}
			return instance;
		}

		/// <summary>
		/// Names that match no case fall through the switch untouched, so unknown children are
		/// skipped rather than rejected. Elements and attributes are both matched, so an attribute
		/// named RuleId fills the same field as a child element would.
		/// </summary>
		public override void JB(XmlReader reader, ZST target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// For a non-empty element, Read moves onto its text node and Value is that
						// text. If the element is written as an open/close pair with no text, Read
						// lands on the end tag and the stored value is an empty string. A
						// self-closing element leaves target.D as it was.
						case "RuleId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.D = reader.Value;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.J = reader.Value;
							}
							break;
						// Convert.ToInt32 turns "10" into 10. Non-numeric text throws
						// FormatException, and text beyond the Int32 range throws
						// OverflowException, which ends the whole parse.
						case "Priority":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.L = Convert.ToInt32(reader.Value);
							}
							break;
						// Convert.ToBoolean accepts only "true" or "false", ignoring case and
						// surrounding white space. The XML forms "1" and "0" throw FormatException
						// here.
						case "IsEnabled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.C = Convert.ToBoolean(reader.Value);
							}
							break;
						// target.M is set only after a value has actually been converted. That
						// lets a read false in Q be told apart from an absent element, where M
						// keeps whatever value it had before.
						case "IsNotSupported":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.Q = Convert.ToBoolean(reader.Value);
								target.M = true;
							}
							break;
						case "IsInError":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								target.B = Convert.ToBoolean(reader.Value);
								target.N = true;
							}
							break;
						// The subtree reader covers just this element, and the result of the QLV's
						// JB on it goes to target.I. QB is then called on the outer reader with
						// the same element name.
						case "Conditions":
							this.predicatesParser = QLV.SB("Conditions");
							target.I = this.predicatesParser.JB(reader.ReadSubtree());
							this.QB(reader, "Conditions");
							break;
						// The same QLV class as Conditions is used, but SB is asked with the name
						// Exceptions, and the result lands on target.U instead.
						case "Exceptions":
							this.predicatesParser = QLV.SB("Exceptions");
							target.U = this.predicatesParser.JB(reader.ReadSubtree());
							this.QB(reader, "Exceptions");
							break;
						// The actions subtree is handed to an MLV found by the name Actions, and
						// the result is stored in target.O.
						case "Actions":
							this.actionsParser = MLV.SB("Actions");
							target.O = this.actionsParser.JB(reader.ReadSubtree());
							this.QB(reader, "Actions");
							break;
					}
				}
				// When YB is set, GB runs on the outer reader before FB decides whether the loop
				// goes on. Nested parsers may already have moved the reader within this same
				// iteration.
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}

	/// <summary>
	/// Reads a predicate set into an AST. There are three kinds of child: string lists built from
	/// String children, boolean or converted values each paired with a flag set to true, and nested
	/// objects parsed by address, date-range and size-range parsers.
	/// </summary>
	internal class QLV : RO<AST>
	{
		/// <summary>
		/// All three fields are refreshed from SB whenever their element appears, so they keep no
		/// state that lasts from one JB call to the next beyond the last instance fetched.
		/// </summary>
		private KEV addressParser;
		private HLV dateRangeParser;
		private FLV sizeRangeParser;

		public QLV(string name) : base(name)
		{
		}

		public static QLV SB(string name)
		{
			QLV instance = FO.B<QLV>(name);
			if (instance == null)
			{
				instance = new QLV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, AST target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The subtree reader is walked while HB returns true. For each String
						// child, Read steps into its text and Value is appended, and children with
						// other names add nothing. Duplicates are kept in document order, and an
						// element with no String children yields an empty array, never null.
						case "Categories":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<string> list = (new List<string>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

													list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.D = list.ToArray();
								break;
							}
						// Built the same way as Categories, with the array stored in target.J. A
						// String child with no text adds an empty string rather than being
						// skipped.
						case "ContainsBodyStrings":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

													list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.J = list.ToArray();
								break;
							}
						case "ContainsHeaderStrings":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.L = list.ToArray();
								break;
							}
						// Same String-list pattern, with the recipient strings stored in target.C.
						case "ContainsRecipientStrings":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.C = list.ToArray();
								break;
							}
						case "ContainsSenderStrings":
						{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.Q = list.ToArray();
								break;
							}
						// Same pattern, written here with braces around the if. The result goes to
						// target.M.
						case "ContainsSubjectOrBodyStrings":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									}
									GB(xmlReader);
								}
								target.M = list.ToArray();
								break;
							}
						case "ContainsSubjectStrings":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.B = list.ToArray();
								break;
							}
						case "FlaggedForAction":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.N = AKE.D(text);
								target.I = true;
							}
							break;
						// Each Address child gets its own subtree reader, taken from the
						// Categories-level subtree reader, and is parsed by a KEV found by the
						// name Address. Results are kept in document order, and no Address
						// children give an empty array.
						case "FromAddresses":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<HCT> list = (new List<HCT>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "Address":
												this.addressParser = KEV.SB("Address");
												list.Add(this.addressParser.JB(xmlReader.ReadSubtree()));
												this.QB(reader, "Address");
												break;
										}
									GB(xmlReader);
								}
								target.U = list.ToArray();
								break;
							}
						// Same String-list pattern as Categories, with the result in target.O.
						case "FromConnectedAccounts":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.O = list.ToArray();
								break;
							}
						// This pattern repeats for every Is... and Sent... predicate below. The
						// converted boolean goes into one field and its companion flag is set to
						// true, so an empty element leaves both fields unchanged.
						case "HasAttachments":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.KV = Convert.ToBoolean(text);
								target.VV = true;
							}
							break;
						// QKE.D converts the importance text. MLV's MarkImportance uses the same
						// converter.
						case "Importance":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.EV = QKE.D(text);
								target.TV = true;
							}
							break;
						case "IsApprovalRequest":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.WV = Convert.ToBoolean(text);
								target.DV = true;
							}
							break;
						case "IsAutomaticForward":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.JV = Convert.ToBoolean(text);
								target.YV = true;
							}
							break;
						case "IsAutomaticReply":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.LV = Convert.ToBoolean(text);
								target.GV = true;
							}
							break;
						case "IsEncrypted":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.CV = Convert.ToBoolean(text);
								target.QV = true;
							}
							break;
						case "IsMeetingRequest":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.HV = Convert.ToBoolean(text);
								target.FV = true;
							}
							break;
						case "IsMeetingResponse":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.MV = Convert.ToBoolean(text);
								target.BV = true;
							}
							break;
						case "IsNDR":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.SV = Convert.ToBoolean(text);
								target.RV = true;
							}
							break;
						case "IsPermissionControlled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.PV = Convert.ToBoolean(text);
								target.NV = true;
							}
							break;
						case "IsReadReceipt":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.XV = Convert.ToBoolean(text);
								target.UV = true;
							}
							break;
						case "IsSigned":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.ZV = Convert.ToBoolean(text);
								target.AV = true;
							}
							break;
						case "IsVoicemail":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.OV = Convert.ToBoolean(text);
								target.KE = true;
							}
							break;
						// Same String-list pattern, with the item class names stored in target.VE.
						case "ItemClasses":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.VE = list.ToArray();
								break;
							}
						// Same String-list pattern, with the classification strings stored in
						// target.EE.
						case "MessageClassifications":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.EE = list.ToArray();
								break;
							}
						// Boolean with flag. TE receives the converted value and WE marks it as
						// read.
						case "NotSentToMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.TE = Convert.ToBoolean(text);
								target.WE = true;
							}
							break;
						case "SentCcMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.DE = Convert.ToBoolean(text);
								target.JE = true;
							}
							break;
						case "SentOnlyToMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.YE = Convert.ToBoolean(text);
								target.LE = true;
							}
							break;
						// Built the same way as FromAddresses, with a KEV for each Address child,
						// and stored in target.GE.
						case "SentToAddresses":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<HCT> list = (new List<HCT>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "Address":
												this.addressParser = KEV.SB("Address");
												list.Add(this.addressParser.JB(xmlReader.ReadSubtree()));
												this.QB(reader, "Address");
												break;
										}
									GB(xmlReader);
								}
								target.GE = list.ToArray();
								break;
							}
						case "SentToMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.CE = Convert.ToBoolean(text);
								target.QE = true;
							}
							break;
						case "SentToOrCcMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.HE = Convert.ToBoolean(text);
								target.FE = true;
							}
							break;
						// SOV.D converts the sensitivity text, and BE marks that a value was set.
						case "Sensitivity":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.ME = SOV.D(text);
								target.BE = true;
							}
							break;
						// The range subtree goes to an HLV, which fills its start and end
						// separately, so a range with only one bound is possible.
						case "WithinDateRange":
							this.dateRangeParser = HLV.SB("WithinDateRange");
							target.SE = this.dateRangeParser.JB(reader.ReadSubtree());
							this.QB(reader, "WithinDateRange");
							break;
						// The size subtree goes to an FLV, whose minimum and maximum each carry
						// their own presence flag.
						case "WithinSizeRange":
							this.sizeRangeParser = FLV.SB("WithinSizeRange");
							target.RE = this.sizeRangeParser.JB(reader.ReadSubtree());
							this.QB(reader, "WithinSizeRange");
							break;
					}
				}
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}

	/// <summary>
	/// Reads a date range into an OST. Each bound is a DateTime paired with a flag that is set only
	/// when that bound's element has text.
	/// </summary>
	internal class HLV : RO<OST>
	{
		public HLV(string name) : base(name)
		{
		}

		public static HLV SB(string name)
		{
			HLV instance = FO.B<HLV>(name);
			if (instance == null)
			{
				instance = new HLV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, OST target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Convert.ToDateTime parses with the current culture. Text carrying a UTC
						// designator or an offset comes back adjusted to local time, and
						// unparseable text throws FormatException.
						case "StartDateTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								
								string 
									text = reader.Value;

								target.D = Convert.ToDateTime(text);
								target.J = true;
							}
							break;
						// Nothing checks the end against the start. A range whose end comes before
						// its start is stored exactly as read.
						case "EndDateTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								
								string
									text = reader.Value;

								target.L = Convert.ToDateTime(text);
								target.C = true;
							}
							break;
					}
				}
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}

	/// <summary>
	/// Reads a size range into a KRT, using the same bound-plus-flag layout as the date range.
	/// </summary>
	internal class FLV : RO<KRT>
	{
		public FLV(string name) : base(name)
		{
		}

		public static FLV SB(string name)
		{
			FLV instance = FO.B<FLV>(name);
			if (instance == null)
			{
				instance = new FLV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, KRT target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// The value must fit in Int32. "1024" becomes 1024, but a size above
						// 2147483647 throws OverflowException instead of being clamped.
						case "MinimumSize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.D = Convert.ToInt32(text);
								target.J = true;
							}
							break;
						case "MaximumSize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.L = Convert.ToInt32(text);
								target.C = true;
							}
							break;
					}
				}
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}

	/// <summary>
	/// Reads a rule's action set into a VRT. Folder targets go to BLV, recipient lists to KEV and
	/// the server reply to TKV, while plain flags use the boolean-with-flag pattern.
	/// </summary>
	internal class MLV : RO<VRT>
	{
		/// <summary>
		/// Each field is replaced from SB whenever its element is met. CopyToFolder and
		/// MoveToFolder both write folderParser, under different names.
		/// </summary>
		private BLV folderParser;
		private KEV addressParser;
		private TKV replyParser;

		public MLV(string name) : base(name)
		{
		}

		public static MLV SB(string name)
		{
			MLV instance = FO.B<MLV>(name);
			if (instance == null)
			{
				instance = new MLV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, VRT target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Same String-list pattern as in QLV, with the assigned categories stored
						// in target.D.
						case "AssignCategories":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<String> list = (new List<String>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "String":
												xmlReader.Read();
												
												string text = xmlReader.Value;

												list.Add(text);
												break;
										}
									GB(xmlReader);
								}
								target.D = list.ToArray();
								break;
							}
						// The folder subtree is parsed by a BLV found by the name CopyToFolder,
						// and the result goes to target.J.
						case "CopyToFolder":
							this.folderParser = BLV.SB("CopyToFolder");
							target.J = this.folderParser.JB(reader.ReadSubtree());
							this.QB(reader, "CopyToFolder");
							break;
						case "Delete":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.L = Convert.ToBoolean(text);
								target.C = true;
							}
							break;
						// Each Address child is parsed by KEV, and the array goes to target.Q. An
						// empty list still assigns an empty array.
						case "ForwardAsAttachmentToRecipients":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<HCT> list = (new List<HCT>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "Address":
												this.addressParser = KEV.SB("Address");
												list.Add(this.addressParser.JB(xmlReader.ReadSubtree()));
												this.QB(reader, "Address");
												break;
										}
									GB(xmlReader);
								}
								target.Q = list.ToArray();
								break;
							}
						// Built the same way as the attachment-forward list, but stored in
						// target.M.
						case "ForwardToRecipients":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<HCT> list = (new List<HCT>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "Address":
												this.addressParser = KEV.SB("Address");
												list.Add(this.addressParser.JB(xmlReader.ReadSubtree()));
												this.QB(reader, "Address");
												break;
										}
									GB(xmlReader);
								}
								target.M = list.ToArray();
								break;
							}
						// Uses the same QKE.D conversion as QLV's Importance, with N flagging that
						// a value was read.
						case "MarkImportance":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.B = QKE.D(text);
								target.N = true;
							}
							break;
						case "MarkAsRead":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.I = Convert.ToBoolean(text);
								target.U = true;
							}
							break;
						// Same BLV path as CopyToFolder under its own name, with the result in
						// target.O.
						case "MoveToFolder":
							this.folderParser = BLV.SB("MoveToFolder");
							target.O = this.folderParser.JB(reader.ReadSubtree());
							this.QB(reader, "MoveToFolder");
							break;
						// Boolean with flag: KV holds the value and VV records that it was
						// present.
						case "PermanentDelete":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.KV = Convert.ToBoolean(text);
								target.VV = true;
							}
							break;
						// Address list built with KEV and stored in target.EV.
						case "RedirectToRecipients":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<HCT> list = (new List<HCT>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "Address":
												this.addressParser = KEV.SB("Address");
												list.Add(this.addressParser.JB(xmlReader.ReadSubtree()));
												this.QB(reader, "Address");
												break;
										}
									GB(xmlReader);
								}
								target.EV = list.ToArray();
								break;
							}
						// Address list built with KEV and stored in target.TV.
						case "SendSMSAlertToRecipients":
							{
								XmlReader xmlReader = reader.ReadSubtree();
								List<HCT> list = (new List<HCT>());
								while (HB(xmlReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
										switch (xmlReader.LocalName)
										{
											case "Address":
												this.addressParser = KEV.SB("Address");
												list.Add(this.addressParser.JB(xmlReader.ReadSubtree()));
												this.QB(reader, "Address");
												break;
										}
									GB(xmlReader);
								}
								target.TV = list.ToArray();
								break;
							}
						// The reply subtree is parsed by a TKV found by this element's name, and
						// the result is stored in target.WV.
						case "ServerReplyWithMessage":
							this.replyParser = TKV.SB("ServerReplyWithMessage");
							target.WV = this.replyParser.JB(reader.ReadSubtree());
							this.QB(reader, "ServerReplyWithMessage");
							break;
						// Boolean with flag: DV holds the value and JV is set to true once it has
						// been read.
						case "StopProcessingRules":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.DV = Convert.ToBoolean(text);
								target.JV = true;
							}
							break;
					}
				}
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}

	/// <summary>
	/// Reads a folder target into an ERT from one of three child forms. Each form has its own
	/// nested parser.
	/// </summary>
	internal class BLV : RO<ERT>
	{
		private TEV folderIdParser;
		private WEV addressListIdParser;
		private DEV distinguishedFolderIdParser;

		public BLV(string name) : base(name)
		{
		}

		public static BLV SB(string name)
		{
			BLV instance = FO.B<BLV>(name);
			if (instance == null)
			{
				instance = new BLV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, ERT target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// All three cases write target.D. If more than one form appears, the last
						// one read replaces the earlier ones.
						case "FolderId":
							this.folderIdParser = TEV.SB("FolderId");
							target.D = this.folderIdParser.JB(reader.ReadSubtree());
							this.QB(reader, "FolderId");
							break;
						case "AddressListId":
							this.addressListIdParser = WEV.SB("AddressListId");
							target.D = this.addressListIdParser.JB(reader.ReadSubtree());
							this.QB(reader, "AddressListId");
							break;
						case "DistinguishedFolderId":
							this.distinguishedFolderIdParser = DEV.SB("DistinguishedFolderId");
							target.D = this.distinguishedFolderIdParser.JB(reader.ReadSubtree());
							this.QB(reader, "DistinguishedFolderId");
							break;
					}
				}
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}

	/// <summary>
	/// Reads a TRT. It takes Name itself and hands every other element or attribute to a single
	/// BLV.
	/// </summary>
	internal class SLV : RO<TRT>
	{
		private BLV folderParser;

		public SLV(string name) : base(name)
		{
            // The BLV is fetched once here, with a null name, and reused on every JB call. It is
            // not refetched for each element as in the other classes.
            this.folderParser = BLV.SB(null);
		}

		public static SLV SB(string name)
		{
			SLV instance = FO.B<SLV>(name);
			if (instance == null)
			{
				instance = new SLV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, TRT target)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// ReadContentAsString reads at the current node instead of calling Read
						// and then Value. When the match is an attribute called Name, that
						// attribute's value is stored in target.J.
						case "Name":
							target.J = reader.ReadContentAsString();
							break;
						// This call compiles only because TRT converts to ERT. The BLV runs its
						// own loop on the same shared reader, so the reader has moved on by the
						// time control returns here.
						default:
							this.folderParser.JB(reader, target);
							break;
					}
				}
				// This runs after any delegated BLV parse, so GB and FB act on wherever the nested
				// loop left the reader.
				if (this.YB)
					GB(reader);
			} while (this.FB(reader));
		}
	}
}
