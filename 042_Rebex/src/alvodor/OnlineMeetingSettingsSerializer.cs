/*
 * Fills online meeting settings (otozr) from XML. Each of the LobbyBypass, AccessLevel and
 * Presenters children has its text converted by its own helper (zeddd.mdoez, boppx.qjvky,
 * sjydf.nwdor) and stored, and other names are skipped. No presence flag is set for these values,
 * and there is no base serializer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Generated from complex type 
	/// OnlineMeetingSettingsType
	/// </summary>
	internal class OnlineMeetingSettingsSerializer : loqhh<otozr>
	{
		public static OnlineMeetingSettingsSerializer GetInstance(string elementName)
		{
			OnlineMeetingSettingsSerializer serializer = nddso.peips<OnlineMeetingSettingsSerializer>(elementName);
			if (serializer == null)
			{
				serializer = new OnlineMeetingSettingsSerializer(elementName);
				nddso.qovip(serializer);
			}
			return serializer;
		}

		public OnlineMeetingSettingsSerializer(string elementName) : base(elementName)
		{
		}

		public override void uyzam(XmlReader reader, otozr settings)
		{
			if (qqgqu(reader))
			{
				uzcoh(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string lobbyBypass;
					string accessLevel;
					string presenters;
					switch (reader.LocalName)
					{
					case "LobbyBypass":
						// An empty element such as <AccessLevel/> skips the conversion, so the
						// field keeps its previous value; <AccessLevel></AccessLevel> instead
						// passes an empty string to the helper.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							lobbyBypass = reader.Value;
							settings.pvxwy = zeddd.mdoez(lobbyBypass);
						}
						break;
					case "AccessLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							accessLevel = reader.Value;
							settings.vkyph = boppx.qjvky(accessLevel);
						}
						break;
					case "Presenters":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							presenters = reader.Value;
							settings.gabgh = sjydf.nwdor(presenters);
						}
						break;
					}
				}
				if (ibdvv)
				{
					uzcoh(reader);
				}
			}
			while (ovvrv(reader));
		}
	}
}
