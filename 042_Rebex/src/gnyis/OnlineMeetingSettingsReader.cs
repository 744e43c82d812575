/*
 * Fills an slgwh with online meeting settings read from XML. The texts of LobbyBypass, AccessLevel
 * and Presenters are each converted by their own parser and stored. Other names have no effect,
 * and there is no fallback reader.
 */
using System;

namespace gnyis
{
	internal class OnlineMeetingSettingsReader : zfvls<slgwh>
	{
		public static OnlineMeetingSettingsReader GetInstance(string name)
		{
			OnlineMeetingSettingsReader settingsReader = ldtsy.mchvn<OnlineMeetingSettingsReader>(name);
			if (settingsReader == null)
			{
				settingsReader = new OnlineMeetingSettingsReader(name);
				ldtsy.pqxye(settingsReader);
			}
			return settingsReader;
		}

		public OnlineMeetingSettingsReader(string name) : base(name)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, slgwh settings)
		{
			if (this.qlyhz(reader))
			{
				this.dspjo(reader);
			}
			for (;;)
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						case "LobbyBypass":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Unlike the flagged fields in the other readers, these
								// conversions set no companion flag. An empty element leaves the
								// field at its current value.
								settings.kvhax = nhjwd.lyekq(value);
							}
							break;
						case "AccessLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								settings.urkep = jklzc.bzggy(value);
							}
							break;
						case "Presenters":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								settings.idrms = iqohe.nxmqd(value);
							}
							break;
					}
				}
				if (this.rvymr)
				{
					this.dspjo(reader);
				}
				if (!this.kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
