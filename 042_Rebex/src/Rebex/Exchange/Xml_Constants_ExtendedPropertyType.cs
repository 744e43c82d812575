/*
 * Fills Exchange request and response objects from an XmlReader. Each reader class has a static SB
 * method that reuses the instance FO.B returns for a name, or else builds one and registers it
 * with FO.N. Each JB follows the same loop: it optionally calls GB when LB accepts the reader. It
 * then handles the current node, calls GB again whenever YB is set, and repeats while FB returns
 * true. Names a reader does not recognise go to a shared SVV, which stores nothing.
 */
namespace Rebex.Exchange
{
	/// <summary>
	/// Consumes nodes through the base-class GB/FB loop without writing to its target, so unknown
	/// content is passed over rather than mapped.
	/// </summary>
	internal class SVV : Rebex.Exchange.MO
	{
		public SVV(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Returns the registered instance for the name when FO.B finds one. Only on a miss does it
		/// construct and register a new one, so repeated calls with the same name yield the same
		/// object.
		/// </summary>
		public static Rebex.Exchange.SVV SB(string name)
		{
			Rebex.Exchange.SVV instance = Rebex.Exchange.FO.B<Rebex.Exchange.SVV>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.SVV(name);
				Rebex.Exchange.FO.N(instance);
			}
			return instance;
		}

		/// <summary>
		/// The target parameter is never read. The method only advances the reader until FB reports
		/// no more nodes.
		/// </summary>
		public void JB(System.Xml.XmlReader reader, Rebex.Exchange.ECT target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			bool more;
			do
			{
				if (this.YB)
				{
					this.GB(reader);
				}
				more = this.FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Maps the property-identification names of an extended property onto a TCT, one field per
	/// recognised name.
	/// </summary>
	internal class RVV : Rebex.Exchange.RO<Rebex.Exchange.TCT>
	{
		private Rebex.Exchange.SVV fallback;

		public RVV(string name)
			: base(name)
		{
			// Every instance gets the SVV registered under a null name through SB, so all
			// fallbacks share one object.
			this.fallback = Rebex.Exchange.SVV.SB(null);
		}

		public static Rebex.Exchange.RVV SB(string name)
		{
			Rebex.Exchange.RVV instance = Rebex.Exchange.FO.B<Rebex.Exchange.RVV>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.RVV(name);
				Rebex.Exchange.FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, Rebex.Exchange.TCT target)
		{
			// LB decides whether GB runs once before the loop.
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			bool more;
			do
			{
				// Only element and attribute nodes are dispatched. A name therefore matches in
				// either form, and text or end nodes fall straight through to the YB/FB step.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string setId;
					string typeName;
					switch (reader.LocalName)
					{
						case "DistinguishedPropertySetId":
							setId = reader.ReadContentAsString();
							// The raw string is converted by TOV.D, and J records that the set id
							// was present. A repeated name overwrites the earlier value.
							target.D = Rebex.Exchange.TOV.D(setId);
							target.J = true;
							break;
						case "PropertySetId":
							target.L = reader.ReadContentAsString();
							break;
						case "PropertyTag":
							target.C = reader.ReadContentAsString();
							break;
						case "PropertyName":
							target.Q = reader.ReadContentAsString();
							break;
						case "PropertyId":
							// ReadContentAsInt throws if the content is not an integer. B flags
							// that M was actually supplied, because M alone cannot distinguish an
							// absent value from a read value.
							target.M = reader.ReadContentAsInt();
							target.B = true;
							break;
						case "PropertyType":
							typeName = reader.ReadContentAsString();
							target.N = Rebex.Exchange.WOV.D(typeName);
							break;
						default:
							// Unrecognised names are handed to the shared SVV, which advances the
							// reader itself before this loop resumes.
							this.fallback.JB(reader, target);
							break;
					}
				}
				// YB decides per iteration whether GB runs before FB is asked for the next node.
				if (this.YB)
				{
					this.GB(reader);
				}
				more = this.FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Reads a FieldURI into a WCT, converting it through DOV.D.
	/// </summary>
	internal class PVV : Rebex.Exchange.RO<Rebex.Exchange.WCT>
	{
		private Rebex.Exchange.SVV fallback;

		public PVV(string name)
			: base(name)
		{
			this.fallback = Rebex.Exchange.SVV.SB(null);
		}

		public static Rebex.Exchange.PVV SB(string name)
		{
			Rebex.Exchange.PVV instance = Rebex.Exchange.FO.B<Rebex.Exchange.PVV>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.PVV(name);
				Rebex.Exchange.FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, Rebex.Exchange.WCT target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			bool more;
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string uri;
					switch (reader.LocalName)
					{
						case "FieldURI":
							{
								uri = reader.ReadContentAsString();
								target.I = Rebex.Exchange.DOV.D(uri);
								break;
							}
						default:
							this.fallback.JB(reader, target);
							break;
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
				more = this.FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Like PVV, but the URI goes through JOV.D, and a FieldIndex is kept as its unconverted string
	/// in U.
	/// </summary>
	internal class NVV : Rebex.Exchange.RO<Rebex.Exchange.DCT>
	{
		private Rebex.Exchange.SVV fallback;

		public NVV(string name)
			: base(name)
		{
			this.fallback = Rebex.Exchange.SVV.SB(null);
		}

		public static Rebex.Exchange.NVV SB(string name)
		{
			Rebex.Exchange.NVV instance = Rebex.Exchange.FO.B<Rebex.Exchange.NVV>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.NVV(name);
				Rebex.Exchange.FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, Rebex.Exchange.DCT target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			bool more;
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string uri;
					switch (reader.LocalName)
					{
						case "FieldURI":
							{
								uri = reader.ReadContentAsString();
								target.I = Rebex.Exchange.JOV.D(uri);
								break;
							}

						case "FieldIndex":
							target.U = reader.ReadContentAsString();
							break;

						default:
							this.fallback.JB(reader, target);
							break;
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
				more = this.FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Reads a FieldURI into a JCT, converting it through YOV.D.
	/// </summary>
	internal class XVV : Rebex.Exchange.RO<Rebex.Exchange.JCT>
	{
		private Rebex.Exchange.SVV fallback;

		public XVV(string name)
			: base(name)
		{
			this.fallback = Rebex.Exchange.SVV.SB(null);
		}

		public static Rebex.Exchange.XVV SB(string name)
		{
			Rebex.Exchange.XVV instance = Rebex.Exchange.FO.B<Rebex.Exchange.XVV>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.XVV(name);
				Rebex.Exchange.FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, Rebex.Exchange.JCT target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			bool more;
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string uri;
					switch (reader.LocalName)
					{
						case "FieldURI":
							{
								uri = reader.ReadContentAsString();
								target.I = Rebex.Exchange.YOV.D(uri);
								break;
							}
						default:
							this.fallback.JB(reader, target);
							break;
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
				more = this.FB(reader);
			}
			while (more);
		}
	}

	/// <summary>
	/// Collects the text of repeated Value entries into the string array D of a YCT.
	/// </summary>
	internal class IVV : Rebex.Exchange.RO<Rebex.Exchange.YCT>
	{
		public IVV(string name)
			: base(name)
		{ }

		public static Rebex.Exchange.IVV SB(string name)
		{
			Rebex.Exchange.IVV instance = Rebex.Exchange.FO.B<Rebex.Exchange.IVV>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.IVV(name);
				Rebex.Exchange.FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, Rebex.Exchange.YCT target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}

			System.Collections.Generic.List<string> values;
			// The list starts from any existing D, so a second call appends rather than replaces.
			// For example, D {"a"} plus Value "b" and an empty Value gives {"a","b",""}.
			if (target.D == null)
			{
				values = new System.Collections.Generic.List<string>();
			}
			else
			{
				values = new System.Collections.Generic.List<string>(target.D);
			}

			string value;
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// Names other than Value have no fallback and are simply skipped.
					switch (reader.LocalName)
					{
						case "Value":
							{
								// Steps from the Value element onto its content node, so the
								// string added is the element's text. An empty element adds
								// an empty string.
								value = string.Empty;
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									value = reader.Value;
								}
								values.Add(value);
								break;
							}
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
			}
			while (this.FB(reader));
			// D is replaced only once the loop ends, with the combined list.
			target.D = values.ToArray();
		}
	}
}
