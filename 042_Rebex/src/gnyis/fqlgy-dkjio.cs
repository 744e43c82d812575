/*
 * Turns XML into object fields through a set of reader classes, each tied to one target type.
 * Every class has a static factory that asks ldtsy.mchvn for an instance under a name and, when
 * that yields null, constructs one and hands it to ldtsy.pqxye. The read methods share one loop
 * shape: an optional first dspjo when qlyhz says so, a do-while driven by kqgdt, dispatch on the
 * local name of element or attribute nodes, and an extra dspjo whenever rvymr is true. Nested
 * elements go to another reader's vynbh over ReadSubtree, followed by fpeku with the element name.
 * Some readers pass unmatched names to a helper that runs its own loop on the same XmlReader, so
 * the caller resumes wherever the helper stopped.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace gnyis
{
	/// <summary>
	/// Fills an mpapj from its XML. AdditionalProperties becomes an array of lyzur path entries in
	/// myafv, and BaseShape text is parsed by pvkiw.iokwa into lhblt.
	/// </summary>
	internal class rmpir: zfvls<mpapj>
	{
		// fields
		private xatku fieldUriReader;
		/// <summary>
		/// Each reader field is reassigned from its factory every time its element is met, so it
		/// holds the reader used most recently rather than one fixed at construction.
		/// </summary>
		private dhndh extendedFieldUriReader;
		private zylgy pathReader;
		private dfgzf indexedFieldUriReader;


		// constructors/destructor
		public static rmpir tfymq (string name)
		{
			// The lookup is tried first, and construction happens only when ldtsy.mchvn returns
			// null for this name; the new instance is then passed to ldtsy.pqxye.
			rmpir instance = ldtsy.mchvn<rmpir>(name);
			if (instance == null)
			{
				instance = new rmpir(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public rmpir (string name): base(name)
		{
		}

		
		// methods
		public override void sblzi (XmlReader reader, mpapj target)
		{
			// When qlyhz reports true for the starting position, dspjo runs once before any node
			// is examined. Because the loop is a do-while, its body always runs at least once.
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				// Only element and attribute nodes are dispatched by name. Text, whitespace and
				// end nodes go straight to the rvymr check and then to kqgdt.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					
					switch (localName)
					{
						case "AdditionalProperties":
							{
								// ReadSubtree gives a reader limited to AdditionalProperties and
								// its descendants, and ugqqb steps it through them. Each
								// recognised path element adds one entry in document order:
								// FieldURI followed by ExtendedFieldURI yields a two-entry array
								// with the FieldURI entry first.
								XmlReader subtree = reader.ReadSubtree();
								var properties = new List<lyzur> ();
								
								while (ugqqb(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "FieldURI":
												fieldUriReader = xatku.yggih("FieldURI");
												// The vynbh result is cast to lyzur, so a result of
												// any other type throws InvalidCastException here
												// and ends the read.
												properties.Add((lyzur)fieldUriReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "FieldURI");
												break;
											
											case "ExtendedFieldURI":
												extendedFieldUriReader = dhndh.wmrbn("ExtendedFieldURI");
												properties.Add((lyzur)extendedFieldUriReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "ExtendedFieldURI");
												break;
											
											case "IndexedFieldURI":
												indexedFieldUriReader = dfgzf.mwdbu("IndexedFieldURI");
												properties.Add((lyzur)indexedFieldUriReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "IndexedFieldURI");
												break;
										}
									}
									// dspjo is applied to the subtree reader after every child,
									// whether or not the child's name matched.
									dspjo(subtree);
								}
								// An AdditionalProperties element with no recognised children
								// stores an empty array, not null.
								target.myafv = properties.ToArray();
								break;
							}

						case "BaseShape":
							{
								// For a non-empty element, Read moves onto the first child node,
								// normally the text, and its Value is parsed. An empty element
								// such as <BaseShape/> leaves lhblt unchanged.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									target.lhblt = pvkiw.iokwa(value);
								}
								break;
							}
					}
				}

				// rvymr is inherited state. When it is true, one more dspjo runs on the reader
				// before kqgdt decides whether the loop goes on.
				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class rmpir
	
	
	/// <summary>
	/// Fills a bovij, mixing nested readers for the identifier, folder and flag elements with
	/// inline parsing of scalar child text. Most scalar fields have a companion boolean that is set
	/// to true only after the value has actually been read.
	/// </summary>
	internal class hpjau: zfvls<bovij>
	{
		// fields
		private pdglg conversationIdReader;
		private dbqdo folderIdReader;
		private ovtgv flagReader;


		// constructors/destructor
		public static hpjau wwyng (string name)
		{
			hpjau instance = ldtsy.mchvn<hpjau>(name);
			if (instance == null)
			{
				instance = new hpjau(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public hpjau (string name): base(name)
		{
		}

		
		// methods
		public override void sblzi (XmlReader reader, bovij target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					
					switch (localName)
					{
						case "Action":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// jraxg.ezali parses the Action text. Action has no companion
									// flag, so an absent element and an empty one both leave oodpo
									// untouched.
									target.oodpo = jraxg.ezali(value);
								}
								break;
							}
						
						case "ConversationId":
							{
								// pdglg.gkopz supplies the reader named ConversationId. vynbh
								// parses only this element's subtree, and fpeku is then called
								// with the element name.
								conversationIdReader = pdglg.gkopz("ConversationId");
								target.ivjfw = conversationIdReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ConversationId");
								break;
							}
						
						case "ContextFolderId":
							{
								// ContextFolderId and DestinationFolderId both put a dbqdo reader
								// into folderIdReader, under different names, and store their
								// results in fjssh and rznmr respectively.
								folderIdReader = dbqdo.cwsev("ContextFolderId");
								target.fjssh = folderIdReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ContextFolderId");
								break;
							}

						case "ConversationLastSyncTime":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// Convert.ToDateTime uses the current culture and throws
									// FormatException on text it cannot parse. esjvq is set only
									// after parsing succeeds, so a failure leaves the flag as it
									// was.
									target.xdyyh = Convert.ToDateTime(value);
									target.esjvq = true;
								}
								break;
							}

						case "ProcessRightAway":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// Convert.ToBoolean accepts True or False in any letter case,
									// with surrounding whitespace trimmed. So true parses to true,
									// but 1 throws FormatException and seaym stays unset.
									target.pcuhr = Convert.ToBoolean(value);
									target.seaym = true;
								}
								break;
							}

						case "DestinationFolderId":
							{
								folderIdReader = dbqdo.cwsev("DestinationFolderId");
								target.rznmr = folderIdReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "DestinationFolderId");
								break;
							}
						
						case "Categories":
							{
								// Each child named String adds its text to tkvhs in document
								// order; the subtree reader is first moved onto the child's
								// content. Other children add nothing, so an element with no
								// String child stores an empty array.
								XmlReader subtree = reader.ReadSubtree();
								var categories = new List<string> ();
								while (ugqqb(subtree))
								{
									if ((reader.NodeType == XmlNodeType.Element) && (subtree.LocalName == "String"))
									{
										subtree.Read();
										string category = subtree.Value;
										categories.Add(category);
									}
									dspjo(subtree);
								}
								target.tkvhs = categories.ToArray();
								break;
							}

						case "SuppressReadReceipts":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// Same pattern as ProcessRightAway: byisp records that
									// SuppressReadReceipts was present and parsed.
									target.xjchk = Convert.ToBoolean(value);
									target.byisp = true;
								}
								break;
							}
						
						case "EnableAlwaysDelete":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									target.xkcrm = Convert.ToBoolean(value);
									target.rrmbd = true;
								}
								break;
							}

						case "IsRead":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									target.rriqn = Convert.ToBoolean(value);
									target.udzra = true;
								}
								break;
							}

						case "DeleteType":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// cmtta.uedvg maps the DeleteType text, and wipqg marks that a
									// value arrived.
									target.sfojb = cmtta.uedvg(value);
									target.wipqg = true;
								}
								break;
							}

						case "RetentionPolicyType":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// fgdzn.ruqhb maps the RetentionPolicyType text, and ssrfh
									// marks its presence.
									target.ucprd = fgdzn.ruqhb(value);
									target.ssrfh = true;
								}
								break;
							}
						
						case "RetentionPolicyTagId":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									// RetentionPolicyTagId is stored as raw text, with no
									// conversion and no presence flag.
									target.pyukp = value;
								}
								break;
							}
						
						case "Flag":
							{
								// The flag subtree is parsed by the ovtgv reader named Flag, and
								// the result is stored in tvzhg.
								flagReader = ovtgv.ceyzz("Flag");
								target.tvzhg = flagReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "Flag");
								break;
							}
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class hpjau
	
	
	/// <summary>
	/// Reads nziqd with the same scheme as rmpir, storing the property array in rqhdk and the
	/// parsed BaseShape in avswf.
	/// </summary>
	internal class panak: zfvls<nziqd>
	{
		// fields
		private xatku fieldUriReader;
		private dhndh extendedFieldUriReader;
		private dfgzf indexedFieldUriReader;
		private zylgy pathReader;


		// constructors/destructor
		public static panak odrmi (string name)
		{
			panak instance = ldtsy.mchvn<panak>(name);
			if (instance == null)
			{
				instance = new panak(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public panak (string name): base(name)
		{
		}

		
		// methods
		public override void sblzi (XmlReader reader, nziqd target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					
					switch (localName)
					{
						case "AdditionalProperties":
							{
								XmlReader subtree = reader.ReadSubtree();
								var properties = new List<lyzur> ();
								
								while (ugqqb(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "FieldURI":
												fieldUriReader = xatku.yggih("FieldURI");
												properties.Add((lyzur)fieldUriReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "FieldURI");
												break;
											
											case "ExtendedFieldURI":
												extendedFieldUriReader = dhndh.wmrbn("ExtendedFieldURI");
												properties.Add((lyzur)extendedFieldUriReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "ExtendedFieldURI");
												break;
											
											case "IndexedFieldURI":
												indexedFieldUriReader = dfgzf.mwdbu("IndexedFieldURI");
												properties.Add((lyzur)indexedFieldUriReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "IndexedFieldURI");
												break;
										}
									}
									dspjo(subtree);
								}

								// As in rmpir, a list with no matched children becomes an empty
								// array here.
								target.rqhdk = properties.ToArray();
								break;
							}

						case "BaseShape":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string value = reader.Value;
									target.avswf = pvkiw.iokwa(value);
								}
								break;
							}
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class panak
	
	
	/// <summary>
	/// Reads gavlx. The three boolean names are parsed with ReadContentAsBoolean, and each sets its
	/// own presence flag; any text node the loop meets is copied to njlwk.
	/// </summary>
	internal class vnywa: zfvls<gavlx>
	{
		// constructors/destructor
		public static vnywa cdxkl (string name)
		{
			vnywa instance = ldtsy.mchvn<vnywa>(name);
			if (instance == null)
			{
				instance = new vnywa(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public vnywa (string name): base(name)
		{
		}

		
		// methods
		public override void sblzi (XmlReader reader, gavlx target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "ResetCache":
							// When positioned on an attribute, ReadContentAsBoolean follows XML
							// Schema rules, so true, false, 1 and 0 are all accepted, unlike the
							// Convert.ToBoolean calls in hpjau.
							target.qeyim = reader.ReadContentAsBoolean();
							target.sggwv = true;
							break;

						case "ReturnHighlightTerms":
							target.bddgj = reader.ReadContentAsBoolean();
							target.hztlm = true;
							break;


						case "ReturnDeletedItems":
							target.gmfrm = reader.ReadContentAsBoolean();
							target.qgcbj = true;
							break;
					}
				}

				// This check sits outside the element test, so every text node the loop visits
				// overwrites njlwk. With several text nodes, the last one wins.
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.njlwk = reader.Value;
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class vnywa
	
	
	/// <summary>
	/// Reads a maupq. Its property path comes from whichever of ExtendedFieldURI, FieldURI or
	/// IndexedFieldURI appears, stored in blila, and Order is parsed by kiusi.jkabv into mlbjb.
	/// </summary>
	internal class osfxl: zfvls<maupq>
	{
		// fields
		private dhndh extendedFieldUriReader;
		private xatku fieldUriReader;
		private dfgzf indexedFieldUriReader;


		// constructors/destructor
		public static osfxl pqmxz (string name)
		{
			osfxl instance = ldtsy.mchvn<osfxl>(name);
			if (instance == null)
			{
				instance = new osfxl(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public osfxl (string name): base(name)
		{
		}


		// methods
		public override void sblzi (XmlReader reader, maupq target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					
					switch (localName)
					{
						case "ExtendedFieldURI":
							{
								extendedFieldUriReader = dhndh.wmrbn("ExtendedFieldURI");
								// All three path cases write blila, so if more than one appears,
								// the last one read replaces the earlier ones.
								target.blila = extendedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ExtendedFieldURI");
								break;
							}
						
						case "FieldURI":
							{
								fieldUriReader = xatku.yggih("FieldURI");
								target.blila = fieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "FieldURI");
								break;
							}
						
						case "IndexedFieldURI":
							{
								indexedFieldUriReader = dfgzf.mwdbu("IndexedFieldURI");
								target.blila = indexedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "IndexedFieldURI");
								break;
							}
						
						case "Order":
							{
								// On an Order attribute, ReadContentAsString returns the
								// attribute's value, which is then mapped to the enumeration-like
								// value in mlbjb.
								string value = reader.ReadContentAsString();
								target.mlbjb = kiusi.jkabv(value);
								break;
							}
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class osfxl
	
	
	/// <summary>
	/// Mirrors osfxl for gbobn: a single path element goes into xllrv, and Aggregate is parsed by
	/// ffafz.bufuh into apttr. zceia uses this reader for AggregateOn.
	/// </summary>
	internal class muqve: zfvls<gbobn>
	{
		// fields
		private dhndh extendedFieldUriReader;
		private dfgzf indexedFieldUriReader;
		private xatku fieldUriReader;


		// constructors/destructor
		public static muqve tkrna (string name)
		{
			muqve instance = ldtsy.mchvn<muqve>(name);
			if (instance == null)
			{
				instance = new muqve(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public muqve (string name): base(name)
		{
		}


		// methods
		public override void sblzi (XmlReader reader, gbobn target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					
					switch (localName)
					{
						case "ExtendedFieldURI":
							{
								extendedFieldUriReader = dhndh.wmrbn("ExtendedFieldURI");
								// As in osfxl, the three path cases share xllrv, so the last path
								// element read is the one kept.
								target.xllrv = extendedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ExtendedFieldURI");
								break;
							}
						
						case "IndexedFieldURI":
							{
								indexedFieldUriReader = dfgzf.mwdbu("IndexedFieldURI");
								target.xllrv = indexedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "IndexedFieldURI");
								break;
							}
						
						case "FieldURI":
							{
								fieldUriReader = xatku.yggih("FieldURI");
								target.xllrv = fieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "FieldURI");
								break;
							}
						
						case "Aggregate":
							{
								string value = reader.ReadContentAsString();
								target.apttr = ffafz.bufuh(value);
								break;
							}
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class muqve
	
	
	/// <summary>
	/// Derives from xirwb rather than zfvls and exposes hwits, which reads only Order into
	/// nrnwh.ydzvd. aihms and zceia pass it their own targets for names they do not handle
	/// themselves.
	/// </summary>
	internal class kbkxl: xirwb
	{
		// constructors/destructor
		public static kbkxl doiay (string name)
		{
			kbkxl instance = ldtsy.mchvn<kbkxl>(name);
			if (instance == null)
			{
				instance = new kbkxl(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public kbkxl (string name): base(name)
		{

		}


		// methods
		public void hwits (XmlReader reader, nrnwh target)
		{
			// hwits keeps the same loop as the sblzi methods. When another reader calls it
			// mid-loop, it keeps advancing the shared XmlReader until kqgdt stops it.
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "Order")
					{
						string value = reader.ReadContentAsString();
						target.ydzvd = kiusi.jkabv(value);
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // hwits
	} // class kbkxl
	
	
	/// <summary>
	/// Reads fdiaq. StandardGroupBy text goes through glvah.hzyze into lwyyn, and every other
	/// element or attribute is handed, with the same target, to orderReader.hwits.
	/// </summary>
	internal class aihms: zfvls<fdiaq>
	{
		// fields
		private kbkxl orderReader;


		// constructors/destructor
		public static aihms sango (string name)
		{
			aihms instance = ldtsy.mchvn<aihms>(name);
			if (instance == null)
			{
				instance = new aihms(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public aihms (string name): base(name)
		{
			// The Order helper is obtained once per aihms instance, with a null name, instead of
			// per element as the nested readers are.
			orderReader = kbkxl.doiay(null);
		}


		// methods
		public override void sblzi (XmlReader reader, fdiaq target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					if (reader.LocalName == "StandardGroupBy")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string value = reader.Value;
							target.lwyyn = glvah.hzyze(value);
						}
					}
					else
					{
						// The fdiaq target is passed where hwits expects nrnwh, so an Order value
						// lands in ydzvd of this same object.
						orderReader.hwits(reader, target);
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class aihms
	
	
	/// <summary>
	/// Reads zpnss: a single path element into itvnp, AggregateOn through a muqve reader into
	/// xbzzv, and every other name through the shared Order helper.
	/// </summary>
	internal class zceia: zfvls<zpnss>
	{
		// fields
		private kbkxl orderReader;
		private xatku fieldUriReader;
		private dhndh extendedFieldUriReader;
		private dfgzf indexedFieldUriReader;
		private muqve aggregateOnReader;


		// constructors/destructor
		public static zceia cysqf (string name)
		{
			zceia instance = ldtsy.mchvn<zceia>(name);
			if (instance == null)
			{
				instance = new zceia(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public zceia (string name): base(name)
		{
			orderReader = kbkxl.doiay(null);
		}


		// methods
		public override void sblzi (XmlReader reader, zpnss target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					switch (reader.LocalName)
					{
						case "FieldURI":
							{
								fieldUriReader = xatku.yggih("FieldURI");
								// All three path cases assign itvnp, so the last one read replaces
								// any earlier one.
								target.itvnp = fieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "FieldURI");
								break;
							}
						
						case "ExtendedFieldURI":
							{
								extendedFieldUriReader = dhndh.wmrbn("ExtendedFieldURI");
								target.itvnp = extendedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ExtendedFieldURI");
								break;
							}
						
						case "IndexedFieldURI":
							{
								indexedFieldUriReader = dfgzf.mwdbu("IndexedFieldURI");
								target.itvnp = indexedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "IndexedFieldURI");
								break;
							}
						
						case "AggregateOn":
							{
								// The AggregateOn subtree is parsed with the muqve reader, and the
								// result is stored in xbzzv.
								aggregateOnReader = muqve.tkrna("AggregateOn");
								target.xbzzv = aggregateOnReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "AggregateOn");
								break;
							}
						
						default:
							// Names not matched above, including Order, reach hwits, which acts
							// only on Order and ignores the rest.
							orderReader.hwits(reader, target);
							break;
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class zceia
	
	
	/// <summary>
	/// Reads okekr. The item identifier comes from one of three id element kinds into wxfjv, and
	/// Updates becomes an ordered array of pczmg change entries in pxfqx, built by the set, append
	/// and delete readers.
	/// </summary>
	internal class unzug: zfvls<okekr>
	{
		// fields
		private pdglg itemIdReader;
		private ejutp recurringMasterItemIdReader;
		private uxouf occurrenceItemIdReader;
		private jjdbb setItemFieldReader;
		private cgnkm appendToItemFieldReader;
		private twwmf deleteItemFieldReader;


		// constructors/destructor
		public static unzug itswq (string name)
		{
			unzug instance = ldtsy.mchvn<unzug>(name);
			if (instance == null)
			{
				instance = new unzug(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public unzug (string name): base(name)
		{
		}


		// methods
		public override void sblzi (XmlReader reader, okekr target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "ItemId":
							{
								itemIdReader = pdglg.gkopz("ItemId");
								// ItemId, RecurringMasterItemId and OccurrenceItemId all target
								// wxfjv, so a later id element replaces an earlier one.
								target.wxfjv = itemIdReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ItemId");
								break;
							}
						
						case "RecurringMasterItemId":
							{
								recurringMasterItemIdReader = ejutp.nrtcq("RecurringMasterItemId");
								target.wxfjv = recurringMasterItemIdReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "RecurringMasterItemId");
								break;
							}
						
						case "OccurrenceItemId":
							{
								occurrenceItemIdReader = uxouf.lozry("OccurrenceItemId");
								target.wxfjv = occurrenceItemIdReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "OccurrenceItemId");
								break;
							}

						case "Updates":
							{
								// Changes are collected in document order, and the array keeps
								// that order: SetItemField then DeleteItemField gives a two-entry
								// array with the set entry first.
								XmlReader subtree = reader.ReadSubtree();
								var updates = new List<pczmg> ();
								while (ugqqb(subtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "SetItemField":
												setItemFieldReader = jjdbb.weccy("SetItemField");
												// Each update reader's result is cast to pczmg, so a
												// result of another type throws
												// InvalidCastException.
												updates.Add((pczmg)setItemFieldReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "SetItemField");
												break;
											
											case "AppendToItemField":
												// AppendToItemField is read by cgnkm, whose result
												// is also cast to pczmg before it is added.
												appendToItemFieldReader = cgnkm.werms("AppendToItemField");
												updates.Add((pczmg)appendToItemFieldReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "AppendToItemField");
												break;
											
											case "DeleteItemField":
												deleteItemFieldReader = twwmf.mrfri("DeleteItemField");
												updates.Add((pczmg)deleteItemFieldReader.vynbh(subtree.ReadSubtree()));
												fpeku(reader, "DeleteItemField");
												break;
										}
									}
									dspjo(subtree);
								}
								target.pxfqx = updates.ToArray();
								break;
							}
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class unzug


	/// <summary>
	/// Derives from xirwb. Its aoewq stores whichever path element it meets in vohtk of a pbqzc,
	/// and kbhmu and sgnwk call it for every element and attribute they see.
	/// </summary>
	internal class oxqry: xirwb
	{
		// fields
		private dfgzf indexedFieldUriReader;
		private dhndh extendedFieldUriReader;
		private xatku fieldUriReader;


		// constructors/destructor
		public static oxqry biebh (string name)
		{
			oxqry instance = ldtsy.mchvn<oxqry>(name);
			if (instance == null)
			{
				instance = new oxqry(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public oxqry (string name): base(name)
		{
		}


		// methods
		public void aoewq (XmlReader reader, pbqzc target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "IndexedFieldURI":
							{
								indexedFieldUriReader = dfgzf.mwdbu("IndexedFieldURI");
								// All three path cases write vohtk, so the last path element read
								// wins.
								target.vohtk = indexedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "IndexedFieldURI");
								break;
							}
						
						case "ExtendedFieldURI":
							{
								extendedFieldUriReader = dhndh.wmrbn("ExtendedFieldURI");
								target.vohtk = extendedFieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ExtendedFieldURI");
								break;
							}
						
						case "FieldURI":
							{
								fieldUriReader = xatku.yggih("FieldURI");
								target.vohtk = fieldUriReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "FieldURI");
								break;
							}
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // aoewq
	} // class oxqry
	
	
	/// <summary>
	/// Reads a pczmg change entry by forwarding each element or attribute to oxqry.aoewq, so the
	/// only thing it fills is the path in vohtk. cgnkm uses it for names that are not item kinds.
	/// </summary>
	internal class kbhmu: zfvls<pczmg>
	{
		// fields
		private oxqry pathReader;


		// constructors/destructor
		public static kbhmu bzbmz (string name)
		{
			kbhmu instance = ldtsy.mchvn<kbhmu>(name);
			if (instance == null)
			{
				instance = new kbhmu(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public kbhmu (string name): base(name)
		{
			// The path helper is obtained once per instance, under a null name.
			pathReader = oxqry.biebh(null);
		}


		// methods
		public override void sblzi (XmlReader reader, pczmg target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					// aoewq runs its own do-while on the same reader, so this loop continues only
					// after the helper's loop has stopped.
					pathReader.aoewq(reader, target);
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class kbhmu
	

	/// <summary>
	/// Reads an xyoni append entry. Any of eleven item element kinds is parsed by its own reader
	/// into upimq, and any other name goes to kbhmu so the target also gets its path.
	/// </summary>
	internal class cgnkm: zfvls<xyoni>
	{
		// fields
		private kbhmu changeDescriptionReader;
		private ttjuq taskReader;
		private pdgfy postItemReader;
		private ddgab itemReader;
		private igybd meetingCancellationReader;
		private qsbmg messageReader;
		private fzndd calendarItemReader;
		private zuclf contactReader;
		private zgasf distributionListReader;
		private wzobo meetingMessageReader;
		private zqzxb meetingRequestReader;
		private rhqje meetingResponseReader;


		// constructors/destructor
		public static cgnkm werms (string name)
		{
			cgnkm instance = ldtsy.mchvn<cgnkm>(name);
			if (instance == null)
			{
				instance = new cgnkm(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public cgnkm (string name): base(name)
		{
			// The kbhmu helper is fixed at construction, unlike the item readers, which are
			// fetched per element.
			changeDescriptionReader = kbhmu.bzbmz(null);
		}


		// methods
		public override void sblzi (XmlReader reader, xyoni target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "Task":
							{
								taskReader = ttjuq.cnntw("Task");
								// Every item case writes upimq, so only the last item element read
								// is kept.
								target.upimq = taskReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "Task");
								break;
							}
						
						case "PostItem":
							{
								postItemReader = pdgfy.ideuv("PostItem");
								target.upimq = postItemReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "PostItem");
								break;
							}
						
						case "Item":
							{
								itemReader = ddgab.mgszp("Item");
								target.upimq = itemReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "Item");
								break;
							}
						
						case "MeetingCancellation":
							{
								meetingCancellationReader = igybd.jcsyw("MeetingCancellation");
								target.upimq = meetingCancellationReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "MeetingCancellation");
								break;
							}
						
						case "Message":
							{
								messageReader = qsbmg.tottu("Message");
								target.upimq = messageReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "Message");
								break;
							}
						
						case "CalendarItem":
							{
								calendarItemReader = fzndd.glydl("CalendarItem");
								target.upimq = calendarItemReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "CalendarItem");
								break;
							}
						
						case "Contact":
							{
								contactReader = zuclf.lvpdu("Contact");
								target.upimq = contactReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "Contact");
								break;
							}
						
						case "DistributionList":
							{
								distributionListReader = zgasf.tfwyc("DistributionList");
								target.upimq = distributionListReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "DistributionList");
								break;
							}
						
						case "MeetingMessage":
							{
								meetingMessageReader = wzobo.hrbzx("MeetingMessage");
								target.upimq = meetingMessageReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "MeetingMessage");
								break;
							}

						case "MeetingRequest":
							{
								meetingRequestReader = zqzxb.xprsj("MeetingRequest");
								target.upimq = meetingRequestReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "MeetingRequest");
								break;
							}
						
						case "MeetingResponse":
							{
								meetingResponseReader = rhqje.fdtjh("MeetingResponse");
								target.upimq = meetingResponseReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "MeetingResponse");
								break;
							}

						default:
							// The xyoni target goes to kbhmu as pczmg and from there to oxqry as
							// pbqzc, so the path ends up in vohtk of this same object.
							changeDescriptionReader.sblzi(reader, target);
							break;
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class cgnkm


	/// <summary>
	/// Folder-side counterpart of kbhmu: for spvyz it forwards each element or attribute to
	/// oxqry.aoewq, filling only the path.
	/// </summary>
	internal class sgnwk: zfvls<spvyz>
	{
		// fields
		private oxqry pathReader;


		// constructors/destructor
		public static sgnwk pvycm (string name)
		{
			sgnwk instance = ldtsy.mchvn<sgnwk>(name);
			if (instance == null)
			{
				instance = new sgnwk(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public sgnwk (string name): base(name)
		{
			pathReader = oxqry.biebh(null);
		}


		// methods
		public override void sblzi (XmlReader reader, spvyz target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					// The spvyz target is passed where aoewq expects pbqzc, so the path is written
					// to vohtk on it.
					pathReader.aoewq(reader, target);
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class sgnwk
	
	
	/// <summary>
	/// Reads a vspqr folder change. One of five folder element kinds is parsed into hbvvn by its
	/// own reader, and other names go to sgnwk, which fills the path through oxqry.
	/// </summary>
	internal class ouvyq: zfvls<vspqr>
	{
		// fields
		private sgnwk changeDescriptionReader;
		private phtpi tasksFolderReader;
		private cvdaa folderReader;
		private eoxja searchFolderReader;
		private bghox calendarFolderReader;
		private ozgic contactsFolderReader;


		// constructors/destructor
		public static ouvyq qttfj (string name)
		{
			ouvyq instance = ldtsy.mchvn<ouvyq>(name);
			if (instance == null)
			{
				instance = new ouvyq(name);
				ldtsy.pqxye (instance);
			}
			return instance;
		}
		
		public ouvyq (string name): base(name)
		{
			// The sgnwk helper is obtained once, under a null name, and reused for every unmatched
			// name.
			changeDescriptionReader = sgnwk.pvycm(null);
		}


		// methods
		public override void sblzi (XmlReader reader, vspqr target)
		{
			if (qlyhz(reader))
				dspjo(reader);

			do
			{
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "TasksFolder":
							{
								tasksFolderReader = phtpi.hkqhe("TasksFolder");
								// Every folder case writes hbvvn, so if several folder elements
								// appear, the last one read is kept.
								target.hbvvn = tasksFolderReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "TasksFolder");
								break;
							}
						
						case "Folder":
							{
								folderReader = cvdaa.pkelp("Folder");
								target.hbvvn = folderReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "Folder");
								break;
							}
						
						case "SearchFolder":
							{
								searchFolderReader = eoxja.voqud("SearchFolder");
								target.hbvvn = searchFolderReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "SearchFolder");
								break;
							}
						
						case "CalendarFolder":
							{
								calendarFolderReader = bghox.olpav("CalendarFolder");
								target.hbvvn = calendarFolderReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "CalendarFolder");
								break;
							}
						
						case "ContactsFolder":
							{
								contactsFolderReader = ozgic.elooc("ContactsFolder");
								target.hbvvn = contactsFolderReader.vynbh(reader.ReadSubtree());
								fpeku(reader, "ContactsFolder");
								break;
							}

						default:
							// The vspqr target is passed where sgnwk expects spvyz, so any path
							// element found here is stored on this same object.
							changeDescriptionReader.sblzi(reader, target);
							break;
					}
				}

				if (rvymr == true)
				{
					dspjo(reader);
				}
			} while (kqgdt(reader));
		} // sblzi
	} // class ouvyq
}
