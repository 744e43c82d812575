/*
 * Reads several request types from XML. Each class reads one element with an XmlReader and copies
 * its children onto a typed target object. Every class has the same three parts: a static factory
 * that reuses an instance found through tjugs.dcvcu or creates and registers one, a constructor
 * that prepares a nphgb fallback, and a pnnag override that walks the element's nodes. Inside
 * pnnag, the base-class members lbfyj, kauyc, tmjpg and xjgse move the cursor, and a switch on the
 * local name handles the known children. Scalar children are read as text and converted, list
 * children are gathered through a subtree reader into an array, nested complex children go to
 * another reader's wfwje, and every unmatched name goes to the fallback.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
	/// <summary>
	/// Fills a kigaa from FolderIds, ReadFlag and SuppressReadReceipts. FolderIds may mix two id
	/// kinds in one list.
	/// </summary>
	internal class cfvbd : dlzjm<kigaa>
	{
		/// <summary>
		/// kebze and uvbxo hold the nested readers for the two folder id kinds. Each is reassigned
		/// every time its child element is met, not created once.
		/// </summary>
		nphgb zcewi; private zvhwo kebze;
		private dxyhv uvbxo;

		/// <summary>
		/// Returns the instance that tjugs.dcvcu finds for p0. When that call gives null, it builds
		/// one for p0 and hands it to tjugs.bxkbt before returning it. Every class below repeats
		/// this factory shape.
		/// </summary>
		public static cfvbd yywvk(string p0)
		{
	    	cfvbd obj = tjugs.dcvcu<cfvbd>(p0);

			if (obj == null) {
				obj = new cfvbd(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public cfvbd(string elementName)
			:
			base(elementName)
		{
			// bewki(null) yields the fallback that the default branch of pnnag uses for every
			// element name this class does not list.
			this.zcewi = nphgb.bewki(null);
		}

		/// <summary>
		/// Children that never appear, or appear as empty elements, leave the matching target
		/// fields at whatever value they already had.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, kigaa requestSoapHeader)
		{
			// When lbfyj returns true, kauyc runs once before the loop. The do-while then makes at
			// least one pass, whatever the reader's state.
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				// Only element and attribute nodes are matched by name. Text, whitespace and end
				// tags go straight to the tmjpg step below.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderIds":
							{
								// ReadSubtree gives a reader bounded by FolderIds and its
								// descendants, so the inner rzhry loop stops at FolderIds' own
								// closing tag.
								System.Xml.XmlReader elementReader = reader.ReadSubtree();
								List<htffo> list = new List<htffo>();
								while (this.rzhry(elementReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (elementReader.LocalName)
										{
											case "DistinguishedFolderId":
												{
													// Each id is parsed by wfwje on a fresh subtree, and
													// the result is cast to htffo. Both id kinds
													// therefore share one list, and a non-null result of
													// another type throws InvalidCastException.
													this.kebze = zvhwo.fwzyt("DistinguishedFolderId");
													list.Add((htffo)this.kebze.wfwje(elementReader.ReadSubtree()));
													// bhzob follows every nested wfwje parse in this
													// document, taking the outer reader and the same
													// element name. Keep that pairing when adding a
													// case.
													this.bhzob(reader, "DistinguishedFolderId");
												}
												break;
											case "FolderId":
												{
													this.uvbxo = dxyhv.mkjol("FolderId");
													list.Add((htffo)this.uvbxo.wfwje(elementReader.ReadSubtree()));
													this.bhzob(reader, "FolderId");
												}
												break;
										}
									}
									// kauyc advances the subtree reader after each child whether
									// or not it matched. Unknown children inside FolderIds are
									// passed over instead of going to the fallback.
									this.kauyc(elementReader);
								}

								// ToArray on an empty list gives an empty array, so a FolderIds
								// with no recognised children sets tdonx to a zero-length array,
								// not null.
								requestSoapHeader.tdonx = list.ToArray();
							}
							break;

						case "ReadFlag":
							{
								// An empty element such as <ReadFlag/> has no text, so haccn is
								// left as it was. Otherwise Read steps onto the text and
								// Convert.ToBoolean parses it. It accepts True or false in any
								// letter case and throws FormatException for text like 1.
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str = reader.Value;
									requestSoapHeader.haccn = Convert.ToBoolean(str);
								}
							}
							break;

						case "SuppressReadReceipts":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									requestSoapHeader.fsaln = Convert.ToBoolean(str2);
								}
							}
							break;

						default:
							{
								// Names not listed above, including attributes, go to the nphgb
								// fallback together with the same target object.
								this.zcewi.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				// When the base-class flag tmjpg is true, the cursor moves on once more before
				// xjgse decides whether another pass runs.
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an hwtzq from a Mailboxes list of LegacyDN texts, paging values and an archive-only
	/// flag.
	/// </summary>
	internal class vwqef : dlzjm<hwtzq>
	{
		nphgb cvnod;

		public static vwqef mtzep(string p0)
		{
	    	vwqef obj = tjugs.dcvcu<vwqef>(p0);

			if (obj == null) {
				obj = new vwqef(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public vwqef(string elementName)
			:
			base(elementName)
		{
			this.cvnod = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, hwtzq requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Mailboxes is collected like FolderIds, but each LegacyDN is taken as
						// plain text instead of being parsed by a nested reader.
						case "Mailboxes":
							{
								System.Xml.XmlReader elementReader = reader.ReadSubtree();
								List<string> list = new List<string>();
								while (this.rzhry(elementReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (elementReader.LocalName)
										{
											case "LegacyDN":
												{
													elementReader.Read();
													string str = elementReader.Value;
													list.Add(str);
												}
												break;
										}
									}
									this.kauyc(elementReader);
								}

								requestSoapHeader.ujkma = list.ToArray();
							}
							break;

						case "PageSize":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									// Convert.ToInt32 uses the current culture. It throws
									// FormatException for non-numeric text and OverflowException
									// past Int32, for example 3000000000.
									requestSoapHeader.ilawn = Convert.ToInt32(str2);
									// rwluh is set only after the parse succeeds, which marks
									// PageSize as present. An ilawn of 0 with rwluh unset means no
									// usable PageSize was read.
									requestSoapHeader.rwluh = true;
								}
							}
							break;

						case "PageItemReference":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str3 = reader.Value;
									requestSoapHeader.iaait = str3;
								}
							}
							break;

						case "PageDirection":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str4 = reader.Value;
									// qxlzu.yslso turns the PageDirection text into the target's
									// value, and zqoap records that the element was present.
									requestSoapHeader.ynyzq = qxlzu.yslso(str4);
									requestSoapHeader.zqoap = true;
								}
							}
							break;

						case "SearchArchiveOnly":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str5 = reader.Value;
									requestSoapHeader.gunzl = Convert.ToBoolean(str5);
									requestSoapHeader.osvrq = true;
								}
							}
							break;

						default:
							{
								this.cvnod.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a vioah with the same Mailboxes and SearchArchiveOnly handling as vwqef, without the
	/// paging children.
	/// </summary>
	internal class owaru : dlzjm<vioah>
	{
		nphgb kbasb;

		public static owaru nzkbr(string p0)
		{
	    	owaru obj = tjugs.dcvcu<owaru>(p0);

			if (obj == null) {
				obj = new owaru(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public owaru(string elementName)
			:
			base(elementName)
		{
			this.kbasb = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, vioah requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailboxes":
							{
								System.Xml.XmlReader elementReader = reader.ReadSubtree();
								List<string> list = new List<string>();
								while (this.rzhry(elementReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (elementReader.LocalName)
										{
											case "LegacyDN":
												{
													elementReader.Read();
													string str = elementReader.Value;
													list.Add(str);
												}
												break;
										}
									}
									this.kauyc(elementReader);
								}

								requestSoapHeader.ydjnz = list.ToArray();
							}
							break;

						case "SearchArchiveOnly":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									// hldue is izgzn's presence flag. After
									// <SearchArchiveOnly>false</SearchArchiveOnly>, izgzn is false
									// and hldue is true. An absent element leaves both as they
									// were.
									requestSoapHeader.izgzn = Convert.ToBoolean(str2);
									requestSoapHeader.hldue = true;
								}
							}
							break;

						default:
							{
								this.kbasb.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a dagsc from nine child names: five plain strings, one converted enum-like value, two
	/// booleans with presence flags and one string list.
	/// </summary>
	internal class uweds : dlzjm<dagsc>
	{
		nphgb icdpf;

		public static uweds lylpd(string p0)
		{
	    	uweds obj = tjugs.dcvcu<uweds>(p0);

			if (obj == null) {
				obj = new uweds(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public uweds(string elementName)
			:
			base(elementName)
		{
			this.icdpf = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, dagsc requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ActionType":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str = reader.Value;
									// ActionType text is converted by jvngw.ngvba. Unlike the
									// boolean cases, no presence flag is set alongside it.
									requestSoapHeader.xngbf = jvngw.ngvba(str);
								}
							}
							break;

						case "HoldId":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									requestSoapHeader.fqxeo = str2;
								}
							}
							break;

						case "Query":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str3 = reader.Value;
									requestSoapHeader.kvbwz = str3;
								}
							}
							break;

						// In this list the items are String elements rather than LegacyDN. Any
						// other child name inside Mailboxes is passed over.
						case "Mailboxes":
							{
								System.Xml.XmlReader elementReader = reader.ReadSubtree();
								List<string> list = new List<string>();
								while (this.rzhry(elementReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (elementReader.LocalName)
										{
											case "String":
												{
													elementReader.Read();
													string str4 = elementReader.Value;
													list.Add(str4);
												}
												break;
										}
									}
									this.kauyc(elementReader);
								}

								requestSoapHeader.nlrer = list.ToArray();
							}
							break;

						case "Language":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str5 = reader.Value;
									requestSoapHeader.pdhcl = str5;
								}
							}
							break;

						case "IncludeNonIndexableItems":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str6 = reader.Value;
									// bljwl and vqcyk form a value and presence pair, as do hzgqc
									// and giscl below. Both flags are set only when the element
									// has text that parses.
									requestSoapHeader.bljwl = Convert.ToBoolean(str6);
									requestSoapHeader.vqcyk = true;
								}
							}
							break;

						case "Deduplication":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str7 = reader.Value;
									requestSoapHeader.hzgqc = Convert.ToBoolean(str7);
									requestSoapHeader.giscl = true;
								}
							}
							break;

						case "InPlaceHoldIdentity":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str8 = reader.Value;
									requestSoapHeader.gapor = str8;
								}
							}
							break;

						case "ItemHoldPeriod":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str9 = reader.Value;
									requestSoapHeader.awpcf = str9;
								}
							}
							break;

						default:
							{
								this.icdpf.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a jotxy with a single HoldId text in wiqlj. Every other name goes to the fallback.
	/// </summary>
	internal class piyfk : dlzjm<jotxy>
	{
		nphgb uxfms;

		public static piyfk jsxts(string p0)
		{
	    	piyfk obj = tjugs.dcvcu<piyfk>(p0);

			if (obj == null) {
				obj = new piyfk(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public piyfk(string elementName)
			:
			base(elementName)
		{
			this.uxfms = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, jotxy requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "HoldId":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str = reader.Value;
									requestSoapHeader.wiqlj = str;
								}
							}
							break;
						default:
							{
								this.uxfms.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a vnwgv from a SearchId text and two booleans, each of which also sets a presence
	/// flag.
	/// </summary>
	internal class whhpk : dlzjm<vnwgv>
	{
		nphgb xbbcv;

		public static whhpk qvyal(string p0)
		{
	    	whhpk obj = tjugs.dcvcu<whhpk>(p0);

			if (obj == null) {
				obj = new whhpk(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public whhpk(string elementName)
			:
			base(elementName)
		{
			this.xbbcv = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, vnwgv requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SearchId":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str = reader.Value;
									requestSoapHeader.gnjya = str;
								}
							}
							break;

						case "ExpandGroupMembership":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									// For <ExpandGroupMembership>true</ExpandGroupMembership>,
									// ytiwp becomes true and pzbeb becomes true. Malformed text
									// throws before either field is written.
									requestSoapHeader.ytiwp = Convert.ToBoolean(str2);
									requestSoapHeader.pzbeb = true;
								}
							}
							break;

						case "InPlaceHoldConfigurationOnly":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str3 = reader.Value;
									requestSoapHeader.usyjx = Convert.ToBoolean(str3);
									requestSoapHeader.iywfa = true;
								}
							}
							break;

						default:
							{
								this.xbbcv.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills an ihldt from a list of MailboxQuery entries, two nested complex children, Language,
	/// Deduplication and the same paging trio as vwqef.
	/// </summary>
	internal class ogeoa : dlzjm<ihldt>
	{
		nphgb rtjfl;
		/// <summary>
		/// rgulu, mmotl and rzkqn hold the nested readers, and each is reassigned whenever its
		/// element appears.
		/// </summary>
		private ljqkt rgulu;

		private oxlxz mmotl;

		private aimbx rzkqn;

		public static ogeoa dkbrp(string p0)
		{
	    	ogeoa obj = tjugs.dcvcu<ogeoa>(p0);

			if (obj == null) {
				obj = new ogeoa(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public ogeoa(string elementName)
			:
			base(elementName)
		{
			this.rtjfl = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, ihldt requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SearchQueries":
							{
								System.Xml.XmlReader elementReader = reader.ReadSubtree();
								List<qwbxp> list = new List<qwbxp>();
								while (this.rzhry(elementReader))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (elementReader.LocalName)
										{
											case "MailboxQuery":
												{
													// Each MailboxQuery becomes one entry of rqwos. The
													// wfwje result is added without a cast.
													this.rgulu = ljqkt.zmwmo("MailboxQuery");
													list.Add(this.rgulu.wfwje(elementReader.ReadSubtree()));
													this.bhzob(reader, "MailboxQuery");
												}
												break;
										}
									}
									this.kauyc(elementReader);
								}

								requestSoapHeader.rqwos = list.ToArray();
							}
							break;

						case "ResultType":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str = reader.Value;
									requestSoapHeader.ckbbp = hsgsb.pgzsd(str);
								}
							}
							break;

						case "PreviewItemResponseShape":
							{
								// PreviewItemResponseShape is parsed from a subtree of the outer
								// reader rather than read as text. If the element repeats, the
								// later result replaces dkexu.
								this.mmotl = oxlxz.qtefm("PreviewItemResponseShape");
								requestSoapHeader.dkexu = this.mmotl.wfwje(reader.ReadSubtree());
								this.bhzob(reader, "PreviewItemResponseShape");
							}
							break;

						case "SortBy":
							{
								// SortBy uses the same three steps (get the reader, run wfwje on a
								// subtree, call bhzob) and stores the result in vqxxw.
								this.rzkqn = aimbx.jdqby("SortBy");
								requestSoapHeader.vqxxw = this.rzkqn.wfwje(reader.ReadSubtree());
								this.bhzob(reader, "SortBy");
							}
							break;

						case "Language":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									requestSoapHeader.nvspm = str2;
								}
							}
							break;

						case "Deduplication":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str3 = reader.Value;
									requestSoapHeader.dsxvo = Convert.ToBoolean(str3);
									requestSoapHeader.kfabo = true;
								}
							}
							break;

						case "PageSize":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str4 = reader.Value;
									// As in vwqef, xmxkh gets the parsed page size and oynri marks
									// it present. fxfbe and hulcm below do the same for
									// PageDirection.
									requestSoapHeader.xmxkh = Convert.ToInt32(str4);
									requestSoapHeader.oynri = true;
								}
							}
							break;

						case "PageItemReference":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str5 = reader.Value;
									requestSoapHeader.xusrl = str5;
								}
							}
							break;

						case "PageDirection":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str6 = reader.Value;
									requestSoapHeader.fxfbe = qxlzu.yslso(str6);
									requestSoapHeader.hulcm = true;
								}
							}
							break;

						default:
							{
								this.rtjfl.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}

	/// <summary>
	/// Fills a pwfly from a SearchFilter text and an ExpandGroupMembership boolean with its
	/// presence flag seacf.
	/// </summary>
	internal class fzwgk : dlzjm<pwfly>
	{
		nphgb vhwxt;

		public static fzwgk pfuqn(string p0)
		{
	    	fzwgk obj = tjugs.dcvcu<fzwgk>(p0);

			if (obj == null) {
				obj = new fzwgk(p0);
				tjugs.bxkbt(obj);
			}

			return obj;
		}

		public fzwgk(string elementName)
			:
			base(elementName)
		{
			this.vhwxt = nphgb.bewki(null);
		}

		public override void pnnag(System.Xml.XmlReader reader, pwfly requestSoapHeader)
		{
			if (this.lbfyj(reader))
			{
				this.kauyc(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// SearchFilter is stored as raw text without conversion, and an empty
						// element leaves vbwnb unchanged.
						case "SearchFilter":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str = reader.Value;
									requestSoapHeader.vbwnb = str;
								}
							}
							break;

						case "ExpandGroupMembership":
							{
								if (!(reader.IsEmptyElement))
								{
									reader.Read();
									string str2 = reader.Value;
									requestSoapHeader.cbqhi = Convert.ToBoolean(str2);
									requestSoapHeader.seacf = true;
								}
							}
							break;

						default:
							{
								this.vhwxt.bfrjh(reader, requestSoapHeader);
							}
							break;
					}
				}
				if (this.tmjpg)
				{
					this.kauyc(reader);
				}
			}
			while (this.xjgse(reader));
		}
	}
}
