/*
 * Fills an iwvlh from XML by taking the text of LobbyBypass, AccessLevel and Presenters. Each
 * value is turned into its field by its own converter: gjfcl.vehsy, icfby.vtcyt and xeeqn.mnjww.
 * Instances are looked up by element name, and one is created and registered only when none is
 * found.
 */
using System;
using System.Xml;

namespace kdbmv
{
	internal class OnlineMeetingSettingsXmlMapping : wmkpm<iwvlh>
	{
		public static OnlineMeetingSettingsXmlMapping GetInstance (string elementName)
		{
			OnlineMeetingSettingsXmlMapping mapping = kyvmi.pzgoh<OnlineMeetingSettingsXmlMapping> (elementName);
			if (mapping == null)
			{
				mapping = new OnlineMeetingSettingsXmlMapping (elementName);
				kyvmi.dzxae (mapping);
			}
			return mapping;
		}

		public OnlineMeetingSettingsXmlMapping (string elementName)
			: base (elementName)
		{
		}

		public override void acrsd (XmlReader reader, iwvlh value)
		{
			if (base.jxunj (reader))
				base.yvdwq (reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The switch has no default case, so any other element or attribute is passed
					// over and no field changes.
					switch (reader.LocalName)
					{
						case "LobbyBypass":
							// An empty element is skipped, so the field keeps its prior value.
							// Otherwise Read moves onto the child node, whose Value is the
							// element's text.
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string lobbyBypass = reader.Value;
								value.joaob = gjfcl.vehsy (lobbyBypass);
							} // if (!reader.IsEmptyElement)
							break;

						case "AccessLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string accessLevel = reader.Value;
								value.rjgxm = icfby.vtcyt (accessLevel);
							} // if (!reader.IsEmptyElement)
							break;

						case "Presenters":
							if (!reader.IsEmptyElement)
							{
								reader.Read ();
								string presenters = reader.Value;
								value.jlcpo = xeeqn.mnjww (presenters);
							} // if (!reader.IsEmptyElement)
							break;
					} // switch (reader.LocalName)
				} // if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)

				if (base.yqwke)
					base.yvdwq (reader);
			} while (base.mnarx (reader));
		}
	} // class OnlineMeetingSettingsXmlMapping
} // namespace kdbmv
