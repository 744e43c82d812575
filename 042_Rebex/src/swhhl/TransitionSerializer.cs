/*
 * Reads the base part of any transition into a gsots. Only the To child is handled, parsed by
 * TransitionTargetSerializer from a subtree reader into wjmsi. The absolute-date and recurring
 * transition readers end their delegation chains here.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class TransitionSerializer : jfyfr<gsots>
	{
		private TransitionTargetSerializer targetSerializer;

		public static TransitionSerializer GetInstance(string name)
		{
			TransitionSerializer instance = sjlds.unyqj<TransitionSerializer>(name);
			if (instance == null)
			{
				instance = new TransitionSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public TransitionSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, gsots transition)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "To")
				{
					// The target helper is looked up under To on each match.
					targetSerializer = TransitionTargetSerializer.GetInstance("To");
					transition.wjmsi = targetSerializer.qhyjz(reader.ReadSubtree());
					hucxs(reader, "To");
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
		}
	}
}
