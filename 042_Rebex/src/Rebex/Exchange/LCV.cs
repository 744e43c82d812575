/*
 * Fills an IPT with a user's identity: SID, PrimarySmtpAddress, DisplayName and
 * ExternalUserIdentity are stored as raw strings, and DistinguishedUser is converted by DVE.D with
 * result.Q marking that it was read. Other names are ignored. YCV uses it for UserId.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class LCV : RO<IPT>
	{
		public LCV(string name)
			: base(name)
		{
		}

		public static LCV SB(string name)
		{
			LCV instance = FO.B<LCV>(name);
			if (instance == null)
			{
				instance = new LCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, IPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SID":
							// An empty SID element leaves result.D unchanged, while <SID></SID>
							// reaches the end tag and stores an empty string.
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string sid = reader.Value;
							result.D = sid;
							break;

						case "PrimarySmtpAddress":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string address = reader.Value;
							result.J = address;
							break;

						case "DisplayName":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string displayName = reader.Value;
							result.L = displayName;
							break;

						case "DistinguishedUser":
							if (reader.IsEmptyElement)
							{
								break;
							}
							// Only this case has a companion flag: result.Q becomes true once a
							// DistinguishedUser value has passed through DVE.D, while the string
							// fields carry no such flag.
							reader.Read();
							string distinguishedUser = reader.Value;
							result.C = DVE.D(distinguishedUser);
							result.Q = true;
							break;

						case "ExternalUserIdentity":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string identity = reader.Value;
								result.M = identity;
							}
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
