/*
 * Reads a family of XML response bodies into typed objects, with one reader class per target type.
 * Each class is obtained through a static factory. The factory first asks sjlds.unyqj for an
 * instance under the given name, and builds and registers one through sjlds.qodtg only when that
 * lookup yields null. Parsing runs in the override hvknw (ysjox in rmmhi): a do-while loop walks
 * the nodes, matches the element or attribute local names that class handles, fills the target,
 * and passes anything else to a base reader. That base reader is ckoll.scxss or, for four classes,
 * rmmhi.ysjox, which itself falls back to ckoll. Nested objects are read by other readers through
 * ReadSubtree, and repeated child elements are collected into lists that become arrays on the
 * target.
 */
namespace swhhl
{
	/// <summary>
	/// Fills a bzrsp target from XML. It handles ActingAs, RequestedConfiguration and
	/// ConfigurationRequestDetails itself and leaves every other element or attribute to the shared
	/// ckoll reader.
	/// </summary>
	internal class fleuh : jfyfr<bzrsp>
	{
		/// <summary>
		/// Fallback reader, obtained once in the constructor with a null name; it receives every
		/// node whose local name matches no case below.
		/// </summary>
		private ckoll baseReader;
		/// <summary>
		/// Reassigned on each ActingAs element, so it only holds the reader fetched most recently;
		/// the parsed value itself goes straight into the target.
		/// </summary>
		private ayarz actingAsReader;
		private ldbsi requestDetailsReader;

		/// <summary>
		/// Returns the instance sjlds holds under this name, creating and registering a new one
		/// only when sjlds.unyqj gives null. The constructor alone does not call sjlds.qodtg, so
		/// callers that want registration must come through here.
		/// </summary>
		public static fleuh mqucv(string name)
		{
			fleuh instance = sjlds.unyqj<fleuh>(name);
			if (instance == null)
			{
				instance = new fleuh(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		/// <summary>
		/// Passes the name on to jfyfr and fetches the ckoll fallback with a null name, whatever
		/// name this reader itself was given.
		/// </summary>
		public fleuh(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		/// <summary>
		/// Walks the current element's content node by node and writes the recognized parts into
		/// target. Because this is a do-while, the node the reader starts on is examined before
		/// zrglh is first asked whether to continue.
		/// </summary>
		public override void hvknw(System.Xml.XmlReader reader, bzrsp target)
		{
			// When qrglm reports true for the starting position, ovlpi is applied once before the
			// first node is inspected.
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				// Attributes go through the same name switch as elements, so an attribute and an
				// element with the same local name land in the same case.
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "ActingAs":
							// ActingAs content is parsed by an ayarz reader over a subtree limited
							// to this element; hucxs is then called with the outer reader and the
							// element name.
							actingAsReader = ayarz.fcakq("ActingAs");
							target.ctygl = actingAsReader.qhyjz(reader.ReadSubtree());
							hucxs(reader, "ActingAs");
							break;
						case "RequestedConfiguration":
							// The subtree reader covers only RequestedConfiguration and its
							// descendants. Each ConfigurationName found in it is read as text,
							// converted by lenyp.ncwmp and appended in document order.
							System.Xml.XmlReader xmlReader = reader.ReadSubtree();
							System.Collections.Generic.List<kkzem> list = new System.Collections.Generic.List<kkzem>();
							while (jvhgz(xmlReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "ConfigurationName")
								{
									// Moves from the ConfigurationName start tag to its content
									// node so that Value yields the text; for
									// <ConfigurationName>Calendar</ConfigurationName> Value
									// becomes "Calendar".
									xmlReader.Read();
									string configurationName = xmlReader.Value;
									list.Add(lenyp.ncwmp(configurationName));
								}
								ovlpi(xmlReader);
							}
							// The array replaces any earlier value; with no ConfigurationName
							// children, target.rmqvw becomes an empty array rather than null.
							target.rmqvw = list.ToArray();
							break;
						case "ConfigurationRequestDetails":
							requestDetailsReader = ldbsi.bsfwm("ConfigurationRequestDetails");
							target.osbtr = requestDetailsReader.qhyjz(reader.ReadSubtree());
							hucxs(reader, "ConfigurationRequestDetails");
							break;
						// Every unmatched name, known or not, is delegated to ckoll.scxss with the
						// same reader, and the bzrsp target is passed where scxss expects its own
						// target type.
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				// iamty is read after every node, matched or not; when it is true, ovlpi is
				// applied to the reader before zrglh is consulted.
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills wbtlo targets; only ReminderItemActions is handled here, and everything else falls
	/// through to ckoll.
	/// </summary>
	internal class ojcnj : jfyfr<wbtlo>
	{
		private ckoll baseReader;
		private saara actionReader;
		public static ojcnj mqblr(string name)
		{
			ojcnj instance = sjlds.unyqj<ojcnj>(name);
			if (instance == null)
			{
				instance = new ojcnj(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public ojcnj(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, wbtlo target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "ReminderItemActions")
					{
						// Each ReminderItemAction child is parsed by a saara reader over its own
						// subtree and appended, so target.iakps keeps the XML order; with no such
						// children it ends up as an empty array.
						System.Xml.XmlReader xmlReader = reader.ReadSubtree();
						System.Collections.Generic.List<oclki> list = new System.Collections.Generic.List<oclki>();
						while (jvhgz(xmlReader))
						{
							if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "ReminderItemAction")
							{
								// saara.bejpw is called again for every action element, and the
								// field keeps only the last reader fetched.
								actionReader = saara.bejpw("ReminderItemAction");
								list.Add(actionReader.qhyjz(xmlReader.ReadSubtree()));
								hucxs(reader, "ReminderItemAction");
							}
							ovlpi(xmlReader);
						}
						target.iakps = list.ToArray();
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills dkcef from four scalar elements: two date-times, an integer and a value converted by
	/// dzamx.dxbem. Each is paired with a boolean on the target that turns true only when that
	/// value was read.
	/// </summary>
	internal class haqfi : jfyfr<dkcef>
	{
		private ckoll baseReader;
		public static haqfi ofwho(string name)
		{
			haqfi instance = sjlds.unyqj<haqfi>(name);
			if (instance == null)
			{
				instance = new haqfi(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public haqfi(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, dkcef target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "BeginTime":
							// An empty element such as <BeginTime/> has no text node, so the case
							// does nothing and both ssijv and ttjmu keep their previous values.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses with the current culture. Text it
								// cannot parse raises FormatException, and ttjmu stays unset
								// because the flag is assigned after the conversion.
								target.ssijv = System.Convert.ToDateTime(value);
								target.ttjmu = true;
							}
							break;
						case "EndTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.tfhbz = System.Convert.ToDateTime(value);
								target.chsdj = true;
							}
							break;
						case "MaxItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 accepts an optional sign and digits, so "25"
								// gives 25. "25.0" raises FormatException and "3000000000" raises
								// OverflowException, in each case before hubsb is set.
								target.hwucz = System.Convert.ToInt32(value);
								target.hubsb = true;
							}
							break;
						case "ReminderType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The text is converted by dzamx.dxbem, and agokb is set only
								// after that call returns.
								target.uritw = dzamx.dxbem(value);
								target.agokb = true;
							}
							break;
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills hhqrt. Its single RoomList element is parsed by ayarz, the same reader type used here
	/// for ActingAs, EmailAddress and Mailbox, and stored in target.zeeak.
	/// </summary>
	internal class cupdu : jfyfr<hhqrt>
	{
		private ckoll baseReader;
		private ayarz roomListReader;
		public static cupdu tltxf(string name)
		{
			cupdu instance = sjlds.unyqj<cupdu>(name);
			if (instance == null)
			{
				instance = new cupdu(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public cupdu(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, hhqrt target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "RoomList")
					{
						roomListReader = ayarz.fcakq("RoomList");
						target.zeeak = roomListReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "RoomList");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills rmwpp with no element names of its own: every element or attribute goes to ckoll, and
	/// only the traversal steps around that call live here.
	/// </summary>
	internal class ugtfg : jfyfr<rmwpp>
	{
		private ckoll baseReader;
		public static ugtfg toxpd(string name)
		{
			ugtfg instance = sjlds.unyqj<ugtfg>(name);
			if (instance == null)
			{
				instance = new ugtfg(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public ugtfg(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, rmwpp target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					// Nothing is matched locally, so this is the only dispatch; a new rmwpp field
					// read here would need a name check added before this call.
					baseReader.scxss(reader, target);
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills htyok with one nested EmailAddress, read by ayarz into target.lozrj; other nodes go to
	/// ckoll.
	/// </summary>
	internal class fjiqj : jfyfr<htyok>
	{
		private ckoll baseReader;
		private ayarz emailAddressReader;
		public static fjiqj bswhc(string name)
		{
			fjiqj instance = sjlds.unyqj<fjiqj>(name);
			if (instance == null)
			{
				instance = new fjiqj(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public fjiqj(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, htyok target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "EmailAddress")
					{
						emailAddressReader = ayarz.fcakq("EmailAddress");
						target.lozrj = emailAddressReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "EmailAddress");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills nzabk with a nested EmailAddress, a SharePointSiteUrl string and a State value
	/// converted by arieo.vyrjs. Unlike the fields in haqfi, none of these has a companion flag.
	/// </summary>
	internal class wlygt : jfyfr<nzabk>
	{
		private ckoll baseReader;
		private ayarz emailAddressReader;
		public static wlygt sszwm(string name)
		{
			wlygt instance = sjlds.unyqj<wlygt>(name);
			if (instance == null)
			{
				instance = new wlygt(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public wlygt(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, nzabk target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "EmailAddress":
							emailAddressReader = ayarz.fcakq("EmailAddress");
							target.gmlxs = emailAddressReader.qhyjz(reader.ReadSubtree());
							hucxs(reader, "EmailAddress");
							break;
						case "SharePointSiteUrl":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The raw text is stored without conversion; an empty element
								// leaves dqvrr unchanged instead of setting it to an empty string.
								target.dqvrr = value;
							}
							break;
						case "State":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.okwmn = arieo.vyrjs(value);
							}
							break;
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills vuomi with a UserConfiguration read by a kyuwk reader into zxrud; all other nodes go
	/// to ckoll.
	/// </summary>
	internal class rdoko : jfyfr<vuomi>
	{
		private ckoll baseReader;
		private kyuwk configurationReader;
		public static rdoko wbafl(string name)
		{
			rdoko instance = sjlds.unyqj<rdoko>(name);
			if (instance == null)
			{
				instance = new rdoko(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public rdoko(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, vuomi target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "UserConfiguration")
					{
						configurationReader = kyuwk.vybgw("UserConfiguration");
						target.zxrud = configurationReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "UserConfiguration");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills gvqxx from a nested UserConfigurationName, parsed by uirrw, and a
	/// UserConfigurationProperties text value converted by aridc.uruly.
	/// </summary>
	internal class tqylq : jfyfr<gvqxx>
	{
		private ckoll baseReader;
		private uirrw configurationNameReader;
		public static tqylq jpuqm(string name)
		{
			tqylq instance = sjlds.unyqj<tqylq>(name);
			if (instance == null)
			{
				instance = new tqylq(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public tqylq(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, gvqxx target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "UserConfigurationName":
							configurationNameReader = uirrw.rczca("UserConfigurationName");
							target.tjyuk = configurationNameReader.qhyjz(reader.ReadSubtree());
							hucxs(reader, "UserConfigurationName");
							break;
						case "UserConfigurationProperties":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The whole text content goes to aridc.uruly in one piece; an
								// empty element skips the conversion, so syvhn keeps its earlier
								// value.
								target.syvhn = aridc.uruly(value);
							}
							break;
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills ezjbj with just the nested UserConfigurationName, using the same uirrw reader type as
	/// tqylq but storing into izuqa.
	/// </summary>
	internal class mvnby : jfyfr<ezjbj>
	{
		private ckoll baseReader;
		private uirrw configurationNameReader;
		public static mvnby gclbm(string name)
		{
			mvnby instance = sjlds.unyqj<mvnby>(name);
			if (instance == null)
			{
				instance = new mvnby(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public mvnby(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, ezjbj target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "UserConfigurationName")
					{
						configurationNameReader = uirrw.rczca("UserConfigurationName");
						target.izuqa = configurationNameReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "UserConfigurationName");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Same shape as rdoko, but for zcjjm, writing the kyuwk result to tiukd.
	/// </summary>
	internal class fuevt : jfyfr<zcjjm>
	{
		private ckoll baseReader;
		private kyuwk configurationReader;
		public static fuevt kunys(string name)
		{
			fuevt instance = sjlds.unyqj<fuevt>(name);
			if (instance == null)
			{
				instance = new fuevt(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public fuevt(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, zcjjm target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "UserConfiguration")
					{
						configurationReader = kyuwk.vybgw("UserConfiguration");
						target.tiukd = configurationReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "UserConfiguration");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills fhdoc from three text elements. SmtpAddress and SharedFolderId are stored as raw
	/// strings, while DataType is converted by bszlr.oofho and marked in bokam.
	/// </summary>
	internal class uxvsf : jfyfr<fhdoc>
	{
		private ckoll baseReader;
		public static uxvsf ihhfa(string name)
		{
			uxvsf instance = sjlds.unyqj<uxvsf>(name);
			if (instance == null)
			{
				instance = new uxvsf(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public uxvsf(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, fhdoc target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "SmtpAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.erslv = value;
							}
							break;
						case "DataType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.iitee = bszlr.oofho(value);
								// bokam is set only after oofho returns, so it stays false when
								// DataType is absent, empty, or its conversion throws.
								target.bokam = true;
							}
							break;
						case "SharedFolderId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.wnaru = value;
							}
							break;
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills grmha with a SharingFolderId parsed by an svqys reader into rltqz; other nodes go to
	/// ckoll.
	/// </summary>
	internal class ygjfv : jfyfr<grmha>
	{
		private ckoll baseReader;
		private svqys folderIdReader;
		public static ygjfv nbzly(string name)
		{
			ygjfv instance = sjlds.unyqj<ygjfv>(name);
			if (instance == null)
			{
				instance = new ygjfv(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public ygjfv(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, grmha target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "SharingFolderId")
					{
						folderIdReader = svqys.fnexy("SharingFolderId");
						target.rltqz = folderIdReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "SharingFolderId");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills djavv with three parts: IdOfFolderToShare through svqys, SenderSmtpAddress as raw
	/// text, and Recipients as a string array of SmtpAddress texts in the order they appear.
	/// </summary>
	internal class iwdkh : jfyfr<djavv>
	{
		private ckoll baseReader;
		private svqys folderIdReader;
		public static iwdkh sehpb(string name)
		{
			iwdkh instance = sjlds.unyqj<iwdkh>(name);
			if (instance == null)
			{
				instance = new iwdkh(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public iwdkh(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, djavv target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					// value is declared outside the switch so the SenderSmtpAddress case can
					// assign it; the Recipients case uses its own item variable.
					string value;
					switch (localName)
					{
						case "IdOfFolderToShare":
							folderIdReader = svqys.fnexy("IdOfFolderToShare");
							target.iazsz = folderIdReader.qhyjz(reader.ReadSubtree());
							hucxs(reader, "IdOfFolderToShare");
							break;
						case "SenderSmtpAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value = reader.Value;
								target.xueox = value;
							}
							break;
						case "Recipients":
							// Only SmtpAddress children contribute; other child elements inside
							// Recipients are stepped over by ovlpi and never reach clora.
							System.Xml.XmlReader xmlReader = reader.ReadSubtree();
							System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
							while (jvhgz(xmlReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "SmtpAddress")
								{
									xmlReader.Read();
									string item = xmlReader.Value;
									list.Add(item);
								}
								ovlpi(xmlReader);
							}
							// Two SmtpAddress children yield a two-element array in document
							// order, and none yields an empty array, replacing any previous clora.
							target.clora = list.ToArray();
							break;
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Shared reader for targets passed as zwsir. It handles the Mailbox element and sends other
	/// nodes to ckoll, and as an iimfm it offers ysjox as a plain method instead of overriding
	/// hvknw.
	/// </summary>
	internal class rmmhi : iimfm
	{
		private ckoll baseReader;
		private ayarz mailboxReader;
		public static rmmhi yutsg(string name)
		{
			rmmhi instance = sjlds.unyqj<rmmhi>(name);
			if (instance == null)
			{
				instance = new rmmhi(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public rmmhi(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		/// <summary>
		/// Uses the same traversal as the hvknw overrides. The four readers built on rmmhi call
		/// this from their default case, so Mailbox is recognized for all of their targets.
		/// </summary>
		public void ysjox(System.Xml.XmlReader reader, zwsir target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "Mailbox")
					{
						mailboxReader = ayarz.fcakq("Mailbox");
						// mailboxReader is refetched from ayarz on every Mailbox element, and the
						// result lands in target.memly.
						target.memly = mailboxReader.qhyjz(reader.ReadSubtree());
						hucxs(reader, "Mailbox");
					}
					else
					{
						baseReader.scxss(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills gkxgb with a list of DelegateUser entries and a DeliverMeetingRequests value, leaving
	/// Mailbox and everything else to rmmhi; arjad repeats this logic for iykjv.
	/// </summary>
	internal class wjgrm : jfyfr<gkxgb>
	{
		private rmmhi baseReader;
		private uaoln delegateUserReader;
		public static wjgrm edpbr(string name)
		{
			wjgrm instance = sjlds.unyqj<wjgrm>(name);
			if (instance == null)
			{
				instance = new wjgrm(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public wjgrm(string name) : base(name)
		{
			// The fallback is the rmmhi registered under a null name, giving the chain this class,
			// then rmmhi, then ckoll.
			baseReader = rmmhi.yutsg(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, gkxgb target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "DelegateUsers":
							System.Xml.XmlReader xmlReader = reader.ReadSubtree();
							System.Collections.Generic.List<iqdci> list = new System.Collections.Generic.List<iqdci>();
							while (jvhgz(xmlReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "DelegateUser")
								{
									delegateUserReader = uaoln.ivoxk("DelegateUser");
									// Each DelegateUser is parsed by a uaoln reader over its own
									// subtree and appended in document order.
									list.Add(delegateUserReader.qhyjz(xmlReader.ReadSubtree()));
									hucxs(reader, "DelegateUser");
								}
								ovlpi(xmlReader);
							}
							target.rgblk = list.ToArray();
							break;
						case "DeliverMeetingRequests":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// znjyq.ypqxb converts the text, and qkxdo becomes true only once
								// that conversion has returned.
								target.jwbkw = znjyq.ypqxb(value);
								target.qkxdo = true;
							}
							break;
						default:
							// gkxgb is passed where ysjox expects a zwsir, which is what lets
							// rmmhi fill the Mailbox part of this target.
							baseReader.ysjox(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills bfgjj with the UserIds list, each UserId parsed by an ilzpc reader, and hands every
	/// other node, Mailbox included, to rmmhi.
	/// </summary>
	internal class jrebd : jfyfr<bfgjj>
	{
		private rmmhi baseReader;
		private ilzpc userIdReader;
		public static jrebd xycll(string name)
		{
			jrebd instance = sjlds.unyqj<jrebd>(name);
			if (instance == null)
			{
				instance = new jrebd(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public jrebd(string name) : base(name)
		{
			baseReader = rmmhi.yutsg(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, bfgjj target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					if (reader.LocalName == "UserIds")
					{
						System.Xml.XmlReader xmlReader = reader.ReadSubtree();
						System.Collections.Generic.List<zxrfs> list = new System.Collections.Generic.List<zxrfs>();
						while (jvhgz(xmlReader))
						{
							if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "UserId")
							{
								userIdReader = ilzpc.olkjc("UserId");
								list.Add(userIdReader.qhyjz(xmlReader.ReadSubtree()));
								hucxs(reader, "UserId");
							}
							ovlpi(xmlReader);
						}
						// An empty UserIds element still replaces zsmkg with an empty array.
						target.zsmkg = list.ToArray();
					}
					else
					{
						baseReader.ysjox(reader, target);
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Same as wjgrm, but writes to lcevq, qiogj and avhzs on an iykjv target.
	/// </summary>
	internal class arjad : jfyfr<iykjv>
	{
		private rmmhi baseReader;
		private uaoln delegateUserReader;
		public static arjad kgeid(string name)
		{
			arjad instance = sjlds.unyqj<arjad>(name);
			if (instance == null)
			{
				instance = new arjad(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public arjad(string name) : base(name)
		{
			baseReader = rmmhi.yutsg(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, iykjv target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "DelegateUsers":
							System.Xml.XmlReader xmlReader = reader.ReadSubtree();
							System.Collections.Generic.List<iqdci> list = new System.Collections.Generic.List<iqdci>();
							while (jvhgz(xmlReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "DelegateUser")
								{
									delegateUserReader = uaoln.ivoxk("DelegateUser");
									list.Add(delegateUserReader.qhyjz(xmlReader.ReadSubtree()));
									hucxs(reader, "DelegateUser");
								}
								ovlpi(xmlReader);
							}
							target.lcevq = list.ToArray();
							break;
						case "DeliverMeetingRequests":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.qiogj = znjyq.ypqxb(value);
								target.avhzs = true;
							}
							break;
						default:
							baseReader.ysjox(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills amjyv with a UserIds list built as in jrebd plus an IncludePermissions boolean, with
	/// rmmhi as the fallback.
	/// </summary>
	internal class vjmfi : jfyfr<amjyv>
	{
		private rmmhi baseReader;
		private ilzpc userIdReader;
		public static vjmfi ibmry(string name)
		{
			vjmfi instance = sjlds.unyqj<vjmfi>(name);
			if (instance == null)
			{
				instance = new vjmfi(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public vjmfi(string name) : base(name)
		{
			baseReader = rmmhi.yutsg(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, amjyv target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "UserIds":
							System.Xml.XmlReader xmlReader = reader.ReadSubtree();
							System.Collections.Generic.List<zxrfs> list = new System.Collections.Generic.List<zxrfs>();
							while (jvhgz(xmlReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element && xmlReader.LocalName == "UserId")
								{
									userIdReader = ilzpc.olkjc("UserId");
									list.Add(userIdReader.qhyjz(xmlReader.ReadSubtree()));
									hucxs(reader, "UserId");
								}
								ovlpi(xmlReader);
							}
							target.bywlk = list.ToArray();
							break;
						case "IncludePermissions":
							// The content is converted by XML Schema boolean rules: "true" and "1"
							// give true, "false" and "0" give false, and other text throws. No
							// flag records that ouupf was read.
							target.ouupf = reader.ReadContentAsBoolean();
							break;
						default:
							baseReader.ysjox(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}

	/// <summary>
	/// Fills mjthz with a list of source ids and a destination format. Items from three readers,
	/// wwxjo, okouk and ydngf, all go into one List&lt;atomr&gt;, so each of their result types
	/// must convert to atomr.
	/// </summary>
	internal class bzocq : jfyfr<mjthz>
	{
		private ckoll baseReader;
		private wwxjo alternateIdReader;
		private okouk publicFolderIdReader;
		private ydngf publicFolderItemIdReader;
		public static bzocq rtjlb(string name)
		{
			bzocq instance = sjlds.unyqj<bzocq>(name);
			if (instance == null)
			{
				instance = new bzocq(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public bzocq(string name) : base(name)
		{
			baseReader = ckoll.sanzn(null);
		}

		public override void hvknw(System.Xml.XmlReader reader, mjthz target)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "SourceIds":
							System.Xml.XmlReader xmlReader = reader.ReadSubtree();
							System.Collections.Generic.List<atomr> list = new System.Collections.Generic.List<atomr>();
							while (jvhgz(xmlReader))
							{
								// The inner switch has no default, so any other child element of
								// SourceIds is skipped and adds nothing to the list.
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									switch (xmlReader.LocalName)
									{
										case "AlternateId":
											alternateIdReader = wwxjo.xqnue("AlternateId");
											list.Add(alternateIdReader.qhyjz(xmlReader.ReadSubtree()));
											hucxs(reader, "AlternateId");
											break;
										case "AlternatePublicFolderId":
											publicFolderIdReader = okouk.iprnx("AlternatePublicFolderId");
											list.Add(publicFolderIdReader.qhyjz(xmlReader.ReadSubtree()));
											hucxs(reader, "AlternatePublicFolderId");
											break;
										case "AlternatePublicFolderItemId":
											publicFolderItemIdReader = ydngf.rurib("AlternatePublicFolderItemId");
											list.Add(publicFolderItemIdReader.qhyjz(xmlReader.ReadSubtree()));
											hucxs(reader, "AlternatePublicFolderItemId");
											break;
									}
								}
								ovlpi(xmlReader);
							}
							// Order in mnzhm follows the document, regardless of which of the
							// three kinds each entry is.
							target.mnzhm = list.ToArray();
							break;
						case "DestinationFormat":
							// The content at the current position is read as a string and handed
							// to uazxh.geezk; unlike the IsEmptyElement cases elsewhere, no
							// emptiness check comes first.
							string text = reader.ReadContentAsString();
							target.nudvn = uazxh.geezk(text);
							break;
						default:
							baseReader.scxss(reader, target);
							break;
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			} while (zrglh(reader));
		}
	}
}
