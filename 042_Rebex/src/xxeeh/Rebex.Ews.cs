/*
 * Parsers that fill typed result objects from an XmlReader, one class per element shape, all built
 * on qcrqy<T> and all sharing the same reading loop. Each class has a static lookup that first
 * asks the ishkr registry for an instance keyed by element name, and only constructs and registers
 * one when none is found, so later calls with that name can be served from the registry. mtkvd
 * walks element and attribute nodes and copies recognised local names into fields of the target.
 * Names it does not recognise are either ignored or handed to a brpvm parser, which writes into
 * the same target. Nested elements are read through ReadSubtree and passed to a child parser's
 * psqsz, and repeated children are gathered into a List and stored as an array. Because instances
 * are reused, child-parser fields assigned during parsing are shared by every caller of that
 * instance.
 */
namespace xxeeh
{
	internal class ikoat : qcrqy<iaaun>
	{
		/// <summary>
		/// Returns the instance that ishkr.iscur finds for elementName; when it returns null, a new
		/// parser is built and passed to ishkr.tznpd before being returned. Every class in this
		/// namespace uses this same pattern.
		/// </summary>
		public static ikoat kpeuc(string elementName)
		{
			var instance = ishkr.iscur<ikoat>(elementName);

			if (instance == null)
			{
				instance = new ikoat(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public ikoat(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Copies the content of a Result node into target.vxzpg and skips every other name without
		/// delegating. gzoxv is tested once before the loop and may cause one mpjoc call. After
		/// each node, mpjoc runs again when nkzhl is set, and the do/while means the current node
		/// is examined at least once before tlkha is consulted.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, iaaun target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				// Only element and attribute nodes are matched by name; text, whitespace and end
				// tags go straight to the advance step at the bottom of the loop.
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Result")
					{
						target.vxzpg = reader.ReadContentAsString();
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class wjklw : qcrqy<ijgzk>
	{
		/// <summary>
		/// Obtained once per instance from brpvm.vtrgv(null); it receives every node this class
		/// does not match itself.
		/// </summary>
		private brpvm baseParser;
		/// <summary>
		/// Reassigned from the registry each time a RecognitionId node is met; because this parser
		/// instance is itself cached, the field is shared state.
		/// </summary>
		private xggpz recognitionIdParser;

		public static wjklw dxvir(string elementName)
		{
			var instance = ishkr.iscur<wjklw>(elementName);

			if (instance == null)
			{
				instance = new wjklw(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public wjklw(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, ijgzk target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "RecognitionId")
					{
						this.recognitionIdParser = xggpz.wcjaq("RecognitionId");

						// ReadSubtree hands psqsz a reader limited to this element and its
						// descendants, so the child parser cannot read past the RecognitionId end
						// tag; a second RecognitionId would overwrite target.juexp.
						target.juexp = this.recognitionIdParser.psqsz(reader.ReadSubtree());

						jkkwj(reader, "RecognitionId");
					}

					else
					{
						// Any other name goes to the base parser with the same target, so the
						// fields it handles land in this object.
						this.baseParser.mtkvd(reader, target);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class xggpz : qcrqy<nmroo>
	{
		public static xggpz wcjaq(string elementName)
		{
			var instance = ishkr.iscur<xggpz>(elementName);

			if (instance == null)
			{
				instance = new xggpz(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public xggpz(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader reader, nmroo target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Only RequestId is read; this class has no base parser, so every other name
					// is ignored.
					if (reader.LocalName == "RequestId")
					{
						target.lbmpx = reader.ReadContentAsString();
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class lvcrt : qcrqy<ypqqt>
	{
		private brpvm baseParser;

		public static lvcrt hggpz(string elementName)
		{
			var instance = ishkr.iscur<lvcrt>(elementName);

			if (instance == null)
			{
				instance = new lvcrt(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public lvcrt(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, ypqqt target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "HasChanged":
							// A self-closing element such as <HasChanged/> has no text child, and
							// Read would move onto the following node, so in that case the field
							// keeps its previous value.
							if (reader.IsEmptyElement == false)
							{
								// Read steps from the start tag onto its text node, whose Value
								// holds the content; e.g. <HasChanged>true</HasChanged> gives
								// "true" and krace becomes true.
								reader.Read();

								string value = reader.Value;
								// Convert.ToBoolean accepts only true or false, in any letter case
								// and with surrounding whitespace; a value of 1 raises
								// FormatException.
								target.krace = System.Convert.ToBoolean(value);
							}

							break;
						case "PictureData":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								// FromBase64String decodes the text into bytes, e.g. "AQID"
								// becomes {1, 2, 3}; malformed Base64 raises FormatException.
								target.yesiu = System.Convert.FromBase64String(value);
							}

							break;

						default:
							// Names with no case of their own fall through to the base parser with
							// the same target.
							baseParser.mtkvd(reader, target);

							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class rzfse : qcrqy<hapbp>
	{
		private brpvm baseParser;
		/// <summary>
		/// Set from the registry for each RetentionPolicyTag found and shared through this cached
		/// instance.
		/// </summary>
		private vjcof tagParser;

		public static rzfse njzar(string elementName)
		{
			var instance = ishkr.iscur<rzfse>(elementName);

			if (instance == null)
			{
				instance = new rzfse(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public rzfse(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, hapbp target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "RetentionPolicyTags")
					{
						// The subtree reader covers the whole RetentionPolicyTags wrapper, and
						// qrwkp drives it through the wrapper's children.
						var subtree = reader.ReadSubtree();
						var tags = new System.Collections.Generic.List<wespe>();

						while (qrwkp(subtree) == true)
						{
							if (reader.NodeType == System.Xml.XmlNodeType.Element)
							{
								if (subtree.LocalName == "RetentionPolicyTag")
								{
									tagParser = vjcof.tijtl("RetentionPolicyTag");

									// Each tag gets its own nested subtree reader, so vjcof's
									// psqsz sees exactly one RetentionPolicyTag and produces one
									// wespe.
									tags.Add(this.tagParser.psqsz(subtree.ReadSubtree()));

									jkkwj(reader, "RetentionPolicyTag");
								}
							}

							// mpjoc runs on the subtree reader after every child, whether it
							// matched or not.
							mpjoc(subtree);
						}

						// The array is stored even when no child matched, so an empty wrapper
						// yields a zero-length array rather than null; e.g. two tag children give
						// two entries in document order.
						target.hvmcz = tags.ToArray();
					}

					else
					{
						baseParser.mtkvd(reader, target);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class vjcof : qcrqy<wespe>
	{
		public static vjcof tijtl(string elementName)
		{
			var instance = ishkr.iscur<vjcof>(elementName);

			if (instance == null)
			{
				instance = new vjcof(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public vjcof(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Fills a wespe from its child elements. There is no default branch and no base parser, so
		/// names not listed in the switch are ignored.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, wespe target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "DisplayName":
							// Every case uses the same guard: a self-closing element leaves its
							// field untouched, otherwise Read moves onto the first child node and
							// its Value is stored or converted.
							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								// With <DisplayName></DisplayName>, Read lands on the end tag,
								// whose Value is an empty string, so "" is stored; <DisplayName/>
								// leaves the field unchanged.
								target.xnxhr = value;
							}

							break;

						case "RetentionId":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								target.fcgoo = value;
							}

							break;

						case "RetentionPeriod":
							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								// Convert.ToInt32 parses decimal text, e.g. "30" gives 30; an
								// empty or non-numeric value raises FormatException, and a value
								// beyond the Int32 range raises OverflowException.
								target.jubus = System.Convert.ToInt32(value);
							}

							break;

						case "Type":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								// The raw text is passed to gxkym.kverk and its result stored;
								// RetentionAction does the same through evxdz.lpaap.
								target.sxhiy = gxkym.kverk(value);
							}

							break;

						case "RetentionAction":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								target.wrvqp = evxdz.lpaap(value);
							}

							break;

						case "Description":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								target.cjywo = value;
							}

							break;

						case "IsVisible":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								target.wwkfq = System.Convert.ToBoolean(value);
							}

							break;

						case "OptedInto":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								target.tqklr = System.Convert.ToBoolean(value);
							}

							break;

						case "IsArchive":

							if (reader.IsEmptyElement == false)
							{
								reader.Read();

								string value = reader.Value;
								target.senqv = System.Convert.ToBoolean(value);
							}

							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class wbkiu : qcrqy<nwnqb>
	{
		private brpvm baseParser;

		public static wbkiu szpuw(string elementName)
		{
			var instance = ishkr.iscur<wbkiu>(elementName);

			if (instance == null)
			{
				instance = new wbkiu(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public wbkiu(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Adds no fields of its own: every element and attribute node goes to the base parser, so
		/// nwnqb holds only what brpvm.mtkvd writes into it.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, nwnqb target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					baseParser.mtkvd(reader, target);
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class zwups : qcrqy<ksyop>
	{
		private brpvm baseParser;

		public static zwups rzjxh(string elementName)
		{
			var instance = ishkr.iscur<zwups>(elementName);

			if (instance == null)
			{
				instance = new zwups(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public zwups(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Same pure delegation as wbkiu; for ksyop, every element and attribute node is passed to
		/// the base parser.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, ksyop target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					baseParser.mtkvd(reader, target);
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class ottjz : qcrqy<tktsh>
	{
		private brpvm baseParser;

		public static ottjz hgxbt(string elementName)
		{
			var instance = ishkr.iscur<ottjz>(elementName);

			if (instance == null)
			{
				instance = new ottjz(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public ottjz(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		/// <summary>
		/// Pure delegation again: tktsh is filled only by the base parser.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, tktsh target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					baseParser.mtkvd(reader, target);
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class qsuix : qcrqy<wukpi>
	{
		private brpvm baseParser;

		public static qsuix jvbsg(string elementName)
		{
			var instance = ishkr.iscur<qsuix>(elementName);

			if (instance == null)
			{
				instance = new qsuix(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public qsuix(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		/// <summary>
		/// wukpi is filled only by the base parser, following the same loop shape as the classes
		/// above.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, wukpi target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					baseParser.mtkvd(reader, target);
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class atchr : qcrqy<mbrpx>
	{
		private brpvm baseParser;

		public static atchr hlgvr(string elementName)
		{
			var instance = ishkr.iscur<atchr>(elementName);

			if (instance == null)
			{
				instance = new atchr(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public atchr(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		/// <summary>
		/// mbrpx is filled only by the base parser; no local names are matched here.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader reader, mbrpx target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					baseParser.mtkvd(reader, target);
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class cppup : qcrqy<nzdtd>
	{
		private brpvm baseParser;
		/// <summary>
		/// Fetched from the registry each time ImItemList appears, and kept on this shared
		/// instance.
		/// </summary>
		private jpspt itemListParser;

		public static cppup wjkyg(string elementName)
		{
			var instance = ishkr.iscur<cppup>(elementName);

			if (instance == null)
			{
				instance = new cppup(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public cppup(string elementName) : base(elementName)
		{
			baseParser = brpvm.vtrgv(null);
		}

		public override void mtkvd(System.Xml.XmlReader reader, nzdtd target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ImItemList")
					{
						this.itemListParser = jpspt.vqzvq("ImItemList");

						// The ImItemList element is parsed by jpspt through a subtree reader, and
						// its sgmpq result replaces target.nttpb.
						target.nttpb = this.itemListParser.psqsz(reader.ReadSubtree());

						jkkwj(reader, "ImItemList");
					}

					else
					{
						// Any name other than ImItemList is passed to the base parser with the
						// same target.
						this.baseParser.mtkvd(reader, target);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}

	internal class jpspt : qcrqy<sgmpq>
	{
		/// <summary>
		/// Both child-parser fields are refreshed from the registry for each matching child and
		/// live on this cached instance.
		/// </summary>
		private jgqmm groupParser;
		private wdgnr personaParser;

		public static jpspt vqzvq(string elementName)
		{
			var instance = ishkr.iscur<jpspt>(elementName);

			if (instance == null)
			{
				instance = new jpspt(elementName);
				ishkr.tznpd(instance);
			}

			return instance;
		}

		public jpspt(string elementName) : base(elementName)
		{
		}

		public override void mtkvd(System.Xml.XmlReader reader, sgmpq target)
		{
			if (gzoxv(reader))
				mpjoc(reader);

			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
					reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Only Groups and Personas are handled; there is no base parser, so every
					// other name is ignored.
					switch (reader.LocalName)
					{
						case "Groups":
							// The Groups subtree is walked child by child, and each ImGroup child
							// becomes one gvaao through its own nested subtree.
							var groupReader = reader.ReadSubtree();
							var groups = new System.Collections.Generic.List<gvaao>();

							while (qrwkp(groupReader) == true)
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (groupReader.LocalName == "ImGroup")
									{
										this.groupParser = jgqmm.oegot("ImGroup");

										groups.Add(this.groupParser.psqsz(groupReader.ReadSubtree()));

										jkkwj(reader, "ImGroup");
									}
								}

								mpjoc(groupReader);
							}

							// A Groups element with no ImGroup children still stores an empty
							// array, not null.
							target.ijwag = groups.ToArray();

							break;

						case "Personas":
							// Personas follows the same walk as Groups: each Persona child is
							// parsed by wdgnr into one vkqrh.
							var personaReader = reader.ReadSubtree();
							var personas = new System.Collections.Generic.List<vkqrh>();

							while (qrwkp(personaReader) == true)
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
									if (personaReader.LocalName == "Persona")
									{
										this.personaParser = wdgnr.kczlb("Persona");

										personas.Add(this.personaParser.psqsz(personaReader.ReadSubtree()));

										jkkwj(reader, "Persona");
									}
								}

								mpjoc(personaReader);
							}

							// The array keeps document order, e.g. three Persona children give
							// yesgs three entries.
							target.yesgs = personas.ToArray();

							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}
	}
}
