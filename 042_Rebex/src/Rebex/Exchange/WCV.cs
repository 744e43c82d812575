/*
 * Fills an RPT for one rejected recipient: SmtpAddress and MessageText are stored as strings in
 * result.D and result.L, and ResponseCode is converted by WVE.D into result.J. Other names are
 * ignored. ECV calls it for each InvalidRecipient element.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class WCV : RO<RPT>
	{
		public WCV(string name)
			: base(name)
		{
		}

		public static WCV SB(string name)
		{
			WCV instance = FO.B<WCV>(name);
			if (instance == null)
			{
				instance = new WCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, RPT result)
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
						case "SmtpAddress":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string address = reader.Value;
							result.D = address;
							break;

						case "ResponseCode":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string code = reader.Value;
							// ResponseCode sets no companion flag; an empty ResponseCode element
							// leaves result.J unchanged.
							result.J = WVE.D(code);
							break;

						case "MessageText":
							// <MessageText></MessageText> is not an empty element, so Read reaches
							// the end tag and result.L becomes an empty string.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								result.L = text;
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
