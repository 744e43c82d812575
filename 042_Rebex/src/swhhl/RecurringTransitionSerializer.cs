/*
 * Handles the fields common to the recurring transition kinds. ReadRecurringTransition stores
 * TimeOffset as raw text, converts Month to an int, and forwards any other name to
 * TransitionSerializer.hvknw with the same haxwe object. The day and date transition readers call
 * it for names they do not handle themselves.
 */
using System;
using System.Xml;

namespace swhhl
{
	internal class RecurringTransitionSerializer : iimfm
	{
		private TransitionSerializer transitionSerializer;

		public static RecurringTransitionSerializer GetInstance(string name)
		{
			RecurringTransitionSerializer instance = sjlds.unyqj<RecurringTransitionSerializer>(name);
			if (instance == null)
			{
				instance = new RecurringTransitionSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public RecurringTransitionSerializer(string name) : base(name)
		{
			transitionSerializer = TransitionSerializer.GetInstance(null);
		}

		/// <summary>
		/// The delegate runs its own loop over the shared reader object, so the position it leaves
		/// decides where this loop resumes.
		/// </summary>
		public void ReadRecurringTransition(XmlReader reader, haxwe transition)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
					case "TimeOffset":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string timeOffset = reader.Value;
							transition.yvmqm = timeOffset;
						}
						break;
					case "Month":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string month = reader.Value;
							transition.ppahe = Convert.ToInt32(month);
						}
						break;
					default:
						transitionSerializer.hvknw(reader, transition);
						break;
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
