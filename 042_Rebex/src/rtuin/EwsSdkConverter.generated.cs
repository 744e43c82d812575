/*
 * Reads XML with an XmlReader into plain objects, using one converter class per target type, each
 * a subclass of dlzjm<T>. Every converter has a static factory. The factory asks tjugs.dcvcu for
 * an instance under an element name and builds and registers a new one with tjugs.bxkbt only when
 * none comes back. Its pnnag override walks the reader in a loop, switches on the local name of
 * each element or attribute, and stores the text in a field of target, often paired with a flag
 * set to true once a value was read. Nested elements go to another converter over ReadSubtree. In
 * three of the converters, names that match no case go to a further converter called with the same
 * target.
 */
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace rtuin
{
	/// <summary>
	/// Fills the ten name parts of a pdcii, storing each as raw text with no conversion.
	/// </summary>
	internal class veqza : dlzjm<pdcii>
	{
		
		/// <summary>
		/// Returns the converter registered under elementName. A null result from tjugs.dcvcu means
		/// none was found, so a new one is built and passed to tjugs.bxkbt before it is returned.
		/// Every factory below repeats this pattern.
		/// </summary>
		public static veqza rfyeq(string elementName)
		{
			var converter = tjugs.dcvcu<veqza>(elementName);
			if (converter == null)
			{
				converter = new veqza(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public veqza(string elementName): base(elementName)
		{
		}

		/// <summary>
		/// kauyc runs once before the loop if lbfyj reports true for the current reader. Inside the
		/// loop, kauyc runs again on each pass while tmjpg is true, and the loop breaks only when
		/// xjgse returns false.
		/// </summary>
		public override void pnnag(XmlReader reader, pdcii target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				// Attribute nodes are matched as well as elements, so a name such as Title is
				// taken from either one. Any other node type skips the switch.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Title":
						{
							// For a self-closing element such as <Title/>, the field keeps its
							// previous value. Otherwise Read moves to the node after the start
							// tag. For <Title>Dr</Title> that is the text node, so fikkh becomes
							// Dr. For <Title></Title> it is the end tag, whose Value is an empty
							// string.
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.fikkh = s_0;
							}
						}
						break;
						case "FirstName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.cvmye = s_0;
							}
						}
						break;
						case "MiddleName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.fgvkg = s_0;
							}
						}
						break;
						case "LastName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.tfhja = s_0;
							}
						}
						break;
						case "Suffix":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.ckqwa = s_0;
							}
						}
						break;
						case "Initials":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.lzmbd = s_0;
							}
						}
						break;
						case "FullName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.tgxtx = s_0;
							}
						}
						break;
						case "Nickname":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.loppo = s_0;
							}
						}
						break;
						case "YomiFirstName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.eopcl = s_0;
							}
						}
						break;
						case "YomiLastName":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.fwovm = s_0;
							}
						}
						break;
					}
				}
				
				// tmjpg is checked on every pass, after any case body has already read from the
				// reader.
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				// A false result from xjgse is the only break out of the loop.
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Fills a qhyxo from Key, Name, RoutingType and MailboxType, plus the text content of the
	/// element.
	/// </summary>
	internal class dodux : dlzjm<qhyxo>
	{
		
		public static dodux dawul(string elementName)
		{
			var converter = tjugs.dcvcu<dodux>(elementName);
			if (converter == null)
			{
				converter = new dodux(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public dodux(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, qhyxo target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Key":
						{
							// ReadContentAsString returns the value of the attribute node the
							// reader is on. The Key string is then passed through gcinz.khwuc
							// before it is stored.
							target.nnoax = gcinz.khwuc(reader.ReadContentAsString());
						}
						break;
						case "Name":
						{
							target.jzxle = reader.ReadContentAsString();
						}
						break;
						case "RoutingType":
						{
							target.pyvra = reader.ReadContentAsString();
						}
						break;
						case "MailboxType":
						{
							// tgxvq is set true only here, after the pschg.kchfs conversion, so a
							// parsed MailboxType can be told apart from an unset one.
							target.eoutq = pschg.kchfs(reader.ReadContentAsString());
							target.tgxvq = true;
						}
						break;
					}
				}
				
				// Text nodes are checked separately from the switch, so the element's text lands
				// in ruqsy. If several text nodes pass by, the last one wins.
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.ruqsy = reader.Value;
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Fills an rwxcr from five address parts kept as text, plus a Key passed through qzoag.muspx.
	/// </summary>
	internal class hxjed : dlzjm<rwxcr>
	{
		
		public static hxjed bpkvt(string elementName)
		{
			var converter = tjugs.dcvcu<hxjed>(elementName);
			if (converter == null)
			{
				converter = new hxjed(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public hxjed(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, rwxcr target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Street":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.vcbxd = s_0;
							}
						}
						break;
						case "City":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.akzhg = s_0;
							}
						}
						break;
						case "State":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.efzmt = s_0;
							}
						}
						break;
						case "CountryOrRegion":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.zatwm = s_0;
							}
						}
						break;
						case "PostalCode":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.ndeho = s_0;
							}
						}
						break;
						case "Key":
						{
							// Key is read as an attribute value, like the keys in the other
							// converters, but is converted by qzoag.muspx.
							target.rztst = qzoag.muspx(reader.ReadContentAsString());
						}
						break;
					}
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Stores one Key, converted by hlcky.vweua, and the element text in yybbe.
	/// </summary>
	internal class kjrjx : dlzjm<bnurv>
	{
		
		public static kjrjx ihngj(string elementName)
		{
			var converter = tjugs.dcvcu<kjrjx>(elementName);
			if (converter == null)
			{
				converter = new kjrjx(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public kjrjx(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, bnurv target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Key":
						{
							target.xngqg = hlcky.vweua(reader.ReadContentAsString());
						}
						break;
					}
				}
				
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.yybbe = reader.Value;
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Same shape as kjrjx: Key goes through pykrk.pgtgc into hovjs, and the text goes into rfnhg.
	/// </summary>
	internal class engyz : dlzjm<ockgk>
	{
		
		public static engyz uemle(string elementName)
		{
			var converter = tjugs.dcvcu<engyz>(elementName);
			if (converter == null)
			{
				converter = new engyz(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public engyz(string elementName): base(elementName)
		{
		}

		public override void pnnag(XmlReader reader, ockgk target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Key":
						{
							target.hovjs = pykrk.pgtgc(reader.ReadContentAsString());
						}
						break;
					}
				}
				
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.rfnhg = reader.Value;
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Reads the meeting-message fields of a vrfnf. Any other element is passed on to itemReader
	/// together with the same target.
	/// </summary>
	internal class kofyj : dlzjm<vrfnf>
	{
		private jzikx itemReader;
		/// <summary>
		/// Reassigned from its factory every time AssociatedCalendarItemId is met, so it holds
		/// whichever converter the factory returned last.
		/// </summary>
		private vmucm associatedItemIdReader;
		
		public static kofyj lxulc(string elementName)
		{
			var converter = tjugs.dcvcu<kofyj>(elementName);
			if (converter == null)
			{
				converter = new kofyj(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public kofyj(string elementName): base(elementName)
		{
			// itemReader is fetched once per instance, with a null element name. The subelement
			// reader, by contrast, is fetched on each use.
			itemReader = jzikx.lqcmf(null);
		}

		public override void pnnag(XmlReader reader, vrfnf target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "AssociatedCalendarItemId":
						{
							// ReadSubtree hands the nested converter a reader limited to this
							// element and its descendants. The outer reader must not be moved
							// while that subreader is open. bhzob is then called with the same
							// element name.
							associatedItemIdReader = vmucm.kmnwk("AssociatedCalendarItemId");
							target.jenly = associatedItemIdReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "AssociatedCalendarItemId");
						}
						break;
						case "IsDelegated":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								// Convert.ToBoolean accepts only true or false, in any case and
								// with surrounding spaces. Other text, such as 1, throws
								// FormatException and ends the read. The flag igdio is set only
								// after a successful parse.
								target.hdznf = System.Convert.ToBoolean(s_0);
								target.igdio = true;
							}
						}
						break;
						case "IsOutOfDate":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.xadgv = System.Convert.ToBoolean(s_0);
								target.emadz = true;
							}
						}
						break;
						case "HasBeenProcessed":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.ohxid = System.Convert.ToBoolean(s_0);
								target.xruso = true;
							}
						}
						break;
						case "ResponseType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								// ResponseType text goes through sbjcu.ccqmx, and tpddn marks it
								// as present.
								target.pgszs = sbjcu.ccqmx(s_0);
								target.tpddn = true;
							}
						}
						break;
						case "UID":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.umyjt = s_0;
							}
						}
						break;
						case "RecurrenceId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								// Convert.ToDateTime parses with the current culture. A value
								// ending in Z or an offset comes back converted to local time with
								// Local kind.
								target.geqye = System.Convert.ToDateTime(s_0);
								target.acibv = true;
							}
						}
						break;
						case "DateTimeStamp":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.coiuz = System.Convert.ToDateTime(s_0);
								target.ebkyv = true;
							}
						}
						break;
						case "IsOrganizer":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.tuczw = System.Convert.ToBoolean(s_0);
								target.xcmik = true;
							}
						}
						break;
						default:
						{
							// Unknown names go to itemReader with the same target, so target must
							// also be usable as that reader's target type. Control then comes back
							// to this loop's tmjpg and xjgse checks.
							itemReader.pnnag(reader, target);
						}
						break;
					}
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Reads the calendar fields of a pioed. Names not listed here fall through to
	/// meetingMessageReader, a kofyj, so an element is tried here, then in kofyj, then in kofyj's
	/// jzikx.
	/// </summary>
	internal class whuvd : dlzjm<pioed>
	{
		private kofyj meetingMessageReader;
		private xphry recurrenceReader;
		private wbxui enhancedLocationReader;
		
		public static whuvd fcybo(string elementName)
		{
			var converter = tjugs.dcvcu<whuvd>(elementName);
			if (converter == null)
			{
				converter = new whuvd(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public whuvd(string elementName): base(elementName)
		{
			// Built once in the constructor, unlike the recurrence and location readers, which are
			// fetched from their factories each time their element appears.
			meetingMessageReader = kofyj.lxulc(null);
		}

		public override void pnnag(XmlReader reader, pioed target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Start":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.yqtai = System.Convert.ToDateTime(s_0);
								target.kleac = true;
							}
						}
						break;
						case "End":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.daplf = System.Convert.ToDateTime(s_0);
								target.mvtdo = true;
							}
						}
						break;
						case "Location":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.tediv = s_0;
							}
						}
						break;
						case "Recurrence":
						{
							recurrenceReader = xphry.ygyqu("Recurrence");
							// The converter built by xphry returns the parsed value, which is
							// stored in tzoww. The outer reader then goes to bhzob with the same
							// name.
							target.tzoww = recurrenceReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "Recurrence");
						}
						break;
						case "CalendarItemType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.ktudr = s_0;
							}
						}
						break;
						case "EnhancedLocation":
						{
							enhancedLocationReader = wbxui.xnvwv("EnhancedLocation");
							// Handled like Recurrence, with the result from the wbxui converter
							// stored in yumfm.
							target.yumfm = enhancedLocationReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "EnhancedLocation");
						}
						break;
						default:
						{
							meetingMessageReader.pnnag(reader, target);
						}
						break;
					}
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Same as whuvd but for gncbw, with ProposedStart and ProposedEnd added.
	/// </summary>
	internal class ugljb : dlzjm<gncbw>
	{
		private kofyj meetingMessageReader;
		private xphry recurrenceReader;
		private wbxui enhancedLocationReader;
		
		public static ugljb wguch(string elementName)
		{
			var converter = tjugs.dcvcu<ugljb>(elementName);
			if (converter == null)
			{
				converter = new ugljb(elementName);
				tjugs.bxkbt(converter);
			}
			return converter;
		}

		public ugljb(string elementName): base(elementName)
		{
			meetingMessageReader = kofyj.lxulc(null);
		}

		public override void pnnag(XmlReader reader, gncbw target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			while (true)
			{
				
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Start":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								// Start and End use Convert.ToDateTime with the current culture,
								// unlike the proposed times further down.
								target.drkik = System.Convert.ToDateTime(s_0);
								target.mevdm = true;
							}
						}
						break;
						case "End":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.zrojp = System.Convert.ToDateTime(s_0);
								target.nsemy = true;
							}
						}
						break;
						case "Location":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.dcnve = s_0;
							}
						}
						break;
						case "Recurrence":
						{
							recurrenceReader = xphry.ygyqu("Recurrence");
							target.udyez = recurrenceReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "Recurrence");
						}
						break;
						case "CalendarItemType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								target.khqty = s_0;
							}
						}
						break;
						case "ProposedStart":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								// The proposed times are parsed in the XML schema form.
								// Each has its own presence flag, so a reply with only
								// ProposedStart leaves ytbkg unset.
								target.andqe = XmlConvert.ToDateTime(
									s_0, XmlDateTimeSerializationMode.RoundtripKind);
								target.ndefv = true;
							}
						}
						break;
						case "ProposedEnd":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read(); // text
								var s_0 = reader.Value;
								// With RoundtripKind, a trailing Z gives a Utc value, an offset
								// gives Local, and no zone gives Unspecified. Text outside the XML
								// date form throws FormatException.
								target.hulkg = XmlConvert.ToDateTime(
									s_0, XmlDateTimeSerializationMode.RoundtripKind);
								target.ytbkg = true;
							}
						}
						break;
						case "EnhancedLocation":
						{
							enhancedLocationReader = wbxui.xnvwv("EnhancedLocation");
							// The result of the wbxui converter goes into ynznn. The reader then
							// passes through bhzob, as for Recurrence.
							target.ynznn = enhancedLocationReader.wfwje(reader.ReadSubtree());
							bhzob(reader, "EnhancedLocation");
						}
						break;
						default:
						{
							// Unmatched names pass to the shared kofyj, and from there to jzikx,
							// all filling this same gncbw.
							meetingMessageReader.pnnag(reader, target);
						}
						break;
					}
				}
				
				if (tmjpg)
				{
					kauyc(reader);
				}
				
				if (xjgse(reader) == false)
				{
					break;
				}
				
			}
		}
	}
}
