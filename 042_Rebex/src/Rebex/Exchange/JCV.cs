/*
 * Fills an NPT from one response message: a DelegateUser child is parsed by a YCV into result.WT,
 * and all other names go to a shared ZO. DCV calls it for each DelegateUserResponseMessageType
 * element.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class JCV : RO<NPT>
	{
		private ZO baseReader;
		private YCV delegateUserReader;

		public JCV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}

		public static JCV SB(string name)
		{
			JCV instance = FO.B<JCV>(name);
			if (instance == null)
			{
				instance = new JCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, NPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "DelegateUser")
					{
						delegateUserReader = YCV.SB("DelegateUser");
						// A later DelegateUser element overwrites result.WT, so only the last one
						// is kept.
						result.WT = delegateUserReader.JB(reader.ReadSubtree());
						QB(reader, "DelegateUser");
					}
					else
					{
						baseReader.JB(reader, result);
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
