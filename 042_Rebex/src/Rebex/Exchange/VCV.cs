/*
 * Fills an MPT by passing each element or attribute node to a shared ZO; VCV reads no names of its
 * own, and its loop only wraps that call in the LB, YB, GB and FB steps.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class VCV : RO<MPT>
	{
		private ZO baseReader;

		public VCV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}

		public static VCV SB(string name)
		{
			VCV instance = FO.B<VCV>(name);
			if (instance == null)
			{
				instance = new VCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, MPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseReader.JB(reader, result);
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
