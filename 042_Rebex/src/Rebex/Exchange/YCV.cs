/*
 * Fills an XPT for one delegate: UserId is parsed by an LCV into result.D, DelegatePermissions by
 * a GCV into result.J, and two yes/no settings are read as text and converted to bools, each with
 * a flag field. JCV uses it for DelegateUser; other names are ignored.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class YCV : RO<XPT>
	{
		private LCV userIdReader;
		private GCV permissionsReader;

		public YCV(string name)
			: base(name)
		{
		}

		public static YCV SB(string name)
		{
			YCV instance = FO.B<YCV>(name);
			if (instance == null)
			{
				instance = new YCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, XPT result)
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
						case "UserId":
							userIdReader = LCV.SB("UserId");
							result.D = userIdReader.JB(reader.ReadSubtree());
							QB(reader, "UserId");
							break;

						case "DelegatePermissions":
							permissionsReader = GCV.SB("DelegatePermissions");
							result.J = permissionsReader.JB(reader.ReadSubtree());
							QB(reader, "DelegatePermissions");
							break;

						case "ReceiveCopiesOfMeetingMessages":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string receiveCopiesText = reader.Value;
							// Convert.ToBoolean takes "true" or "false" in any case; "1" or "0"
							// throws FormatException before result.C is set. ViewPrivateItems
							// below follows the same rule with result.Q and result.M.
							result.L = Convert.ToBoolean(receiveCopiesText);
							result.C = true;
							break;

						case "ViewPrivateItems":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string viewPrivateText = reader.Value;
								result.Q = Convert.ToBoolean(viewPrivateText);
								result.M = true;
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
