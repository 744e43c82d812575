/*
 * Reads XML into existing objects through serializer classes built on qcrqy<T>, each handling one
 * object type. Every class has a static factory that returns what ishkr.iscur finds for an element
 * name, and otherwise constructs an instance and registers it with ishkr.tznpd. Each mtkvd
 * override walks the reader node by node in a do-while loop driven by tlkha. It matches Element
 * and Attribute nodes by local name and writes parsed text or a nested object into fields of the
 * value it was given. Nested objects are read by fetching another serializer through its factory
 * and handing it reader.ReadSubtree(). Several classes pass elements they do not recognize to a
 * brpvm instance, so both fill the same object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using xxeeh;

namespace xxeeh
{
	/// <exclude />
	[CLSCompliant(false)]
	internal class xvsru : qcrqy<hswzq>
	{

		/// <summary>
		/// Set from glfbh.dokli("Value") each time a Value element is met, and used right away to
		/// parse that element's subtree.
		/// </summary>
		private glfbh valueSerializer;


		/// <summary>
		/// Looks up the serializer for an element name first. Only when ishkr.iscur&lt;xvsru&gt;
		/// returns null is a new instance built for that name and passed to ishkr.tznpd before it
		/// is returned.
		/// </summary>
		public static xvsru bngew(string name)
		{
			xvsru serializer = ishkr.iscur<xvsru>(name);
			if (serializer == null)
			{
				serializer = new xvsru(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public xvsru(string elementName) :
			base(elementName)
		{
		}


		/// <summary>
		/// Fills the passed value in place instead of returning a new object. A Value child becomes
		/// a glfbh-parsed object in ekxvp, and an Attributions child becomes a string array in
		/// dssdw. Elements with any other name produce no assignment.
		/// </summary>
		public override void mtkvd(XmlReader reader, hswzq value)
		{
			// gzoxv decides whether mpjoc runs once before the loop starts. The loop body still
			// runs at least once either way, because it is a do-while.
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				// Only Element and Attribute nodes are matched by name; text, whitespace and end
				// tags fall straight through to the nkzhl check.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Value":
							valueSerializer = glfbh.dokli("Value");
							// ReadSubtree gives the glfbh serializer a reader scoped to this Value
							// element and its descendants, and the result of psqsz is stored in
							// ekxvp.
							value.ekxvp = valueSerializer.psqsz(reader.ReadSubtree());
							// jkkwj is called with the same element name after the subtree has
							// been handed off and before the loop advances.
							jkkwj(reader, "Value");
							break;

						case "Attributions":
							// Attributions are gathered into a list while qrwkp advances the
							// subtree reader, then copied to an array. With no Attribution
							// children, dssdw becomes an empty array rather than null.
							XmlReader subtree = reader.ReadSubtree();
							List<string> attributions = new List<string>();
							while (qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "Attribution")
									{
										// Read steps from the Attribution start tag to its first
										// child node, whose Value is taken as the text; for
										// <Attribution>abc</Attribution> that yields "abc".
										subtree.Read();
										string text = subtree.Value;
										attributions.Add(text);
									}
								}
								// mpjoc runs after every node of the subtree, whether or not that
								// node was an Attribution.
								mpjoc(subtree);
							}
							value.dssdw = attributions.ToArray();
							break;
					}
				}

				// nkzhl is checked after every node, matched or not, and mpjoc runs only when it
				// is true.
				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class glfbh : qcrqy<btnva>
	{

		/// <summary>
		/// Uses the same lookup-then-register factory as the other classes, keyed by the element
		/// name passed in.
		/// </summary>
		public static glfbh dokli(string name)
		{
			glfbh serializer = ishkr.iscur<glfbh>(name);
			if (serializer == null)
			{
				serializer = new glfbh(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public glfbh(string elementName) :
			base(elementName)
		{
		}


		/// <summary>
		/// Reads flat child elements of one object. Nine fields are copied as plain strings, five
		/// are parsed as doubles each paired with a flag, and LocationSource is converted through
		/// knokq.xrrav.
		/// </summary>
		public override void mtkvd(XmlReader reader, btnva value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Street":
							// An empty element such as <Street/> is skipped, so yiuto keeps
							// whatever it held before rather than being set to an empty string.
							if (!reader.IsEmptyElement)
							{
								// Read moves from the start tag to the text node; for <Street>Main
								// 1</Street>, reader.Value then gives "Main 1".
								reader.Read();
								string text = reader.Value;
								value.yiuto = text;
							}
							break;

						case "City":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.rlssi = text;
							}
							break;

						case "State":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.lyogm = text;
							}
							break;

						case "Country":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.xyhxg = text;
							}
							break;

						case "PostalCode":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.wqnug = text;
							}
							break;

						case "PostOfficeBox":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.luwss = text;
							}
							break;

						case "Type":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.ehoqx = text;
							}
							break;

						case "Latitude":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.qwzxm = Convert.ToDouble(text, CultureInfo.InvariantCulture);
								// hpnsx is set only after the parse succeeds. An empty Latitude
								// element therefore leaves both qwzxm and hpnsx unchanged.
								value.hpnsx = true;
							}
							break;

						case "Longitude":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.gqcgm = Convert.ToDouble(text, CultureInfo.InvariantCulture);
								// Follows the same pattern as Latitude: daddh becomes true only
								// once gqcgm has been parsed from non-empty content.
								value.daddh = true;
							}
							break;

						case "Accuracy":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.wkkic = Convert.ToDouble(text, CultureInfo.InvariantCulture);
								value.ngfwm = true;
							}
							break;

						case "Altitude":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.rrwyq = Convert.ToDouble(text, CultureInfo.InvariantCulture);
								value.lapao = true;
							}
							break;

						case "AltitudeAccuracy":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.zbwmm = Convert.ToDouble(text, CultureInfo.InvariantCulture);
								value.moflp = true;
							}
							break;

						case "FormattedAddress":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.hdpdm = text;
							}
							break;

						case "LocationUri":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								value.ftult = text;
							}
							break;

						case "LocationSource":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// The text is converted by knokq.xrrav, and rvdjx is set true only
								// after that conversion returns.
								value.jxzud = knokq.xrrav(text);
								value.rvdjx = true;
							}
							break;
					}
				}

				// Runs after every node in the same way as in xvsru, including nodes none of the
				// cases matched.
				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class nwicp : qcrqy<ozxvx>
	{

		/// <summary>
		/// Returns the registered instance for the name, or creates and registers one when
		/// ishkr.iscur yields null.
		/// </summary>
		public static nwicp skolq(string name)
		{
			nwicp serializer = ishkr.iscur<nwicp>(name);
			if (serializer == null)
			{
				serializer = new nwicp(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public nwicp(string elementName) :
			base(elementName)
		{
		}


		/// <summary>
		/// Fills mxehj from a Values container and ixqxa from an Attributions container. Each time
		/// a container appears, a fresh array is built from a list and replaces the earlier array.
		/// </summary>
		public override void mtkvd(XmlReader reader, ozxvx value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// Value children are added in document order, so mxehj keeps the order in
						// which they appear in the XML.
						case "Values":
							XmlReader valuesReader = reader.ReadSubtree();
							List<string> values = new List<string>();
							while (qrwkp(valuesReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (valuesReader.LocalName == "Value")
									{
										// An empty Value element adds an empty string.
										string text = string.Empty;
										if (!valuesReader.IsEmptyElement)
										{
											valuesReader.Read();
											text = valuesReader.Value;
										}
										values.Add(text);
									}
								}
								mpjoc(valuesReader);
							}
							// The array replaces mxehj outright. A Values element with no Value
							// children gives an empty array.
							value.mxehj = values.ToArray();
							break;

						// Attribution entries are collected the same way as in xvsru, and the
						// resulting array is stored in ixqxa.
						case "Attributions":
							XmlReader attributionsReader = reader.ReadSubtree();
							List<string> attributions = new List<string>();
							while (qrwkp(attributionsReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (attributionsReader.LocalName == "Attribution")
									{
										attributionsReader.Read();
										string text = attributionsReader.Value;
										attributions.Add(text);
									}
								}
								mpjoc(attributionsReader);
							}
							value.ixqxa = attributions.ToArray();
							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class kinst : qcrqy<vopza>
	{

		/// <summary>
		/// Set from ponof.actdn("Value") each time a Value element is read.
		/// </summary>
		private ponof valueSerializer;


		/// <summary>
		/// Returns the registered instance for the name, or constructs one and registers it when
		/// none is found.
		/// </summary>
		public static kinst drpxl(string name)
		{
			kinst serializer = ishkr.iscur<kinst>(name);
			if (serializer == null)
			{
				serializer = new kinst(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public kinst(string elementName) :
			base(elementName)
		{
		}


		/// <summary>
		/// Works the same way as the xvsru reader, except that the Value child is parsed by ponof
		/// into exool and Attributions land in pyewi.
		/// </summary>
		public override void mtkvd(XmlReader reader, vopza value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Value":
							valueSerializer = ponof.actdn("Value");
							value.exool = valueSerializer.psqsz(reader.ReadSubtree());
							jkkwj(reader, "Value");
							break;

						case "Attributions":
							XmlReader subtree = reader.ReadSubtree();
							List<string> attributions = new List<string>();
							while (qrwkp(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subtree.LocalName == "Attribution")
									{
										subtree.Read();
										string text = subtree.Value;
										attributions.Add(text);
									}
								}
								mpjoc(subtree);
							}
							value.pyewi = attributions.ToArray();
							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class oarvd : qcrqy<tnend>
	{

		/// <summary>
		/// baseSerializer is created once, in the constructor; itemListSerializer is fetched anew
		/// whenever an ImItemList element is met.
		/// </summary>
		private brpvm baseSerializer;
		private jpspt itemListSerializer;


		public static oarvd pcxka(string name)
		{
			oarvd serializer = ishkr.iscur<oarvd>(name);
			if (serializer == null)
			{
				serializer = new oarvd(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public oarvd(string elementName) :
			base(elementName)
		{
			// Obtained with a null name through brpvm.vtrgv. Setting it here guarantees it exists
			// before mtkvd hands it the elements this class does not handle.
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Handles only ImItemList itself, parsing it through jpspt into yalqq. Every other element
		/// is passed to brpvm, which writes into the same tnend instance.
		/// </summary>
		public override void mtkvd(XmlReader reader, tnend value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ImItemList")
					{
						itemListSerializer = jpspt.vqzvq("ImItemList");
						value.yalqq = itemListSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "ImItemList");
					}
					else
					{
						// The base serializer receives the shared reader on the current node and
						// fills fields of the same object.
						baseSerializer.mtkvd(reader, value);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class glith : qcrqy<bjijp>
	{

		/// <summary>
		/// baseSerializer is fixed at construction; groupSerializer is refetched from jgqmm.oegot
		/// for each ImGroup element.
		/// </summary>
		private brpvm baseSerializer;
		private jgqmm groupSerializer;


		public static glith goqbx(string name)
		{
			glith serializer = ishkr.iscur<glith>(name);
			if (serializer == null)
			{
				serializer = new glith(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public glith(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Parses an ImGroup child through jgqmm into uuxni and passes every other element to the
		/// brpvm instance.
		/// </summary>
		public override void mtkvd(XmlReader reader, bjijp value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ImGroup")
					{
						groupSerializer = jgqmm.oegot("ImGroup");
						value.uuxni = groupSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "ImGroup");
					}
					else
					{
						// Unmatched elements go to brpvm with the same reader and the same value
						// object.
						baseSerializer.mtkvd(reader, value);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class hzjjc : qcrqy<ccpro>
	{

		/// <summary>
		/// baseSerializer is fixed at construction; groupSerializer is refetched for each ImGroup
		/// element.
		/// </summary>
		private brpvm baseSerializer;
		private jgqmm groupSerializer;


		public static hzjjc comqp(string name)
		{
			hzjjc serializer = ishkr.iscur<hzjjc>(name);
			if (serializer == null)
			{
				serializer = new hzjjc(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public hzjjc(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Follows the same flow as glith, except that the parsed ImGroup is stored in hyebw of a
		/// ccpro value.
		/// </summary>
		public override void mtkvd(XmlReader reader, ccpro value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ImGroup")
					{
						groupSerializer = jgqmm.oegot("ImGroup");
						value.hyebw = groupSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "ImGroup");
					}
					else
					{
						baseSerializer.mtkvd(reader, value);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class lejpd : qcrqy<crhgv>
	{

		/// <summary>
		/// Created once in the constructor and used for every element this class reads.
		/// </summary>
		private brpvm baseSerializer;


		public static lejpd jgngc(string name)
		{
			lejpd serializer = ishkr.iscur<lejpd>(name);
			if (serializer == null)
			{
				serializer = new lejpd(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public lejpd(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// The switch has only a default branch, so every Element or Attribute node is handed to
		/// brpvm to fill the crhgv value.
		/// </summary>
		public override void mtkvd(XmlReader reader, crhgv value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							baseSerializer.mtkvd(reader, value);
							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class ftple : qcrqy<hqyrc>
	{

		private brpvm baseSerializer;


		public static ftple qbfjf(string name)
		{
			ftple serializer = ishkr.iscur<ftple>(name);
			if (serializer == null)
			{
				serializer = new ftple(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public ftple(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Handles no names itself: each Element or Attribute node is passed to brpvm, while the
		/// loop and the nkzhl check still run here.
		/// </summary>
		public override void mtkvd(XmlReader reader, hqyrc value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							baseSerializer.mtkvd(reader, value);
							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class ghscu : qcrqy<tbzjr>
	{

		/// <summary>
		/// baseSerializer is fixed at construction; personaSerializer is refetched from wdgnr.kczlb
		/// for each Persona element.
		/// </summary>
		private brpvm baseSerializer;
		private wdgnr personaSerializer;


		public static ghscu xxadi(string name)
		{
			ghscu serializer = ishkr.iscur<ghscu>(name);
			if (serializer == null)
			{
				serializer = new ghscu(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public ghscu(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Parses a Persona child through wdgnr into fsehl; all other elements are read by brpvm
		/// into the same tbzjr value.
		/// </summary>
		public override void mtkvd(XmlReader reader, tbzjr value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Persona")
					{
						personaSerializer = wdgnr.kczlb("Persona");
						value.fsehl = personaSerializer.psqsz(reader.ReadSubtree());
						// jkkwj receives the Persona name once the subtree has been passed to
						// psqsz.
						jkkwj(reader, "Persona");
					}
					else
					{
						baseSerializer.mtkvd(reader, value);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class upvru : qcrqy<ogmvv>
	{

		/// <summary>
		/// baseSerializer is fixed at construction; personaSerializer is refetched for each Persona
		/// element.
		/// </summary>
		private brpvm baseSerializer;
		private wdgnr personaSerializer;


		public static upvru owswu(string name)
		{
			upvru serializer = ishkr.iscur<upvru>(name);
			if (serializer == null)
			{
				serializer = new upvru(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public upvru(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Follows the same flow as ghscu, except that the parsed Persona is stored in ogoxq of an
		/// ogmvv value.
		/// </summary>
		public override void mtkvd(XmlReader reader, ogmvv value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Persona")
					{
						personaSerializer = wdgnr.kczlb("Persona");
						value.ogoxq = personaSerializer.psqsz(reader.ReadSubtree());
						jkkwj(reader, "Persona");
					}
					else
					{
						baseSerializer.mtkvd(reader, value);
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class igdho : qcrqy<nyzxr>
	{

		private brpvm baseSerializer;


		public static igdho vwukd(string name)
		{
			igdho serializer = ishkr.iscur<igdho>(name);
			if (serializer == null)
			{
				serializer = new igdho(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public igdho(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Every Element or Attribute node goes through the default branch to brpvm, which fills
		/// the nyzxr value.
		/// </summary>
		public override void mtkvd(XmlReader reader, nyzxr value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							baseSerializer.mtkvd(reader, value);
							break;
					}
				}

				if (nkzhl)
					mpjoc(reader);
			}
			while (tlkha(reader));
		}

	}


	/// <exclude />
	[CLSCompliant(false)]
	internal class qfjhx : qcrqy<ortkq>
	{

		private brpvm baseSerializer;


		public static qfjhx nagmm(string name)
		{
			qfjhx serializer = ishkr.iscur<qfjhx>(name);
			if (serializer == null)
			{
				serializer = new qfjhx(name);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}


		public qfjhx(string elementName) :
			base(elementName)
		{
			baseSerializer = brpvm.vtrgv(null);
		}


		/// <summary>
		/// Every Element or Attribute node is delegated to brpvm to fill the ortkq value; the loop
		/// only decides when mpjoc and tlkha run.
		/// </summary>
		public override void mtkvd(XmlReader reader, ortkq value)
		{
			bool isEmpty = gzoxv(reader);

			if (isEmpty)
				mpjoc(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
							baseSerializer.mtkvd(reader, value);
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
