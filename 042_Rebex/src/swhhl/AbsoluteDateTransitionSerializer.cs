/*
 * Reads an absolute-date transition from XML into a uiwlp. The DateTime child is parsed here with
 * Convert.ToDateTime under the current culture. Every other element or attribute node goes to the
 * shared TransitionSerializer, which picks out the To target. Both layers write into the same
 * object.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class AbsoluteDateTransitionSerializer : jfyfr<uiwlp>
	{
		private TransitionSerializer transitionSerializer;

		public static AbsoluteDateTransitionSerializer GetInstance(string name)
		{
			AbsoluteDateTransitionSerializer instance = sjlds.unyqj<AbsoluteDateTransitionSerializer>(name);
			if (instance == null)
			{
				instance = new AbsoluteDateTransitionSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public AbsoluteDateTransitionSerializer(string name) : base(name)
		{
			// The base transition reader is fetched once per instance with a null name and reused
			// on every call.
			transitionSerializer = TransitionSerializer.GetInstance(null);
		}

		public override void hvknw(XmlReader reader, uiwlp transition)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "DateTime")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string dateTime = reader.Value;
							transition.tzifd = Convert.ToDateTime(dateTime);
						}
					}
					else
					{
						// The delegate runs its own loop over the same reader object, so any
						// advancing it does is seen by this loop's next test.
						transitionSerializer.hvknw(reader, transition);
					}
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
