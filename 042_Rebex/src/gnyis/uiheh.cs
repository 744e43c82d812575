/*
 * Reads an XML element into an ftmyh. A Reminders child is walked with a subtree reader, and each
 * Reminder entry is parsed by ydfvw into an array on fqumk. Any other element or attribute goes to
 * the hydjj serializer registered under a null name. The loop ends when kqgdt returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class uiheh : zfvls<ftmyh>
	{
		private hydjj baseSerializer;
		private ydfvw reminderSerializer;
		public static uiheh rdfrg(string name)
		{
			uiheh instance = ldtsy.mchvn<uiheh>(name);
			if (instance == null)
			{
				instance = new uiheh(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public uiheh(string name)
			: base(name)
		{
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, ftmyh target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Reminders")
					{
						XmlReader remindersReader = reader.ReadSubtree();
						List<pedaj> reminders = new List<pedaj>();
						while (ugqqb(remindersReader))
						{
							if (reader.NodeType == XmlNodeType.Element && remindersReader.LocalName == "Reminder")
							{
								// The ydfvw instance is looked up or registered under the name
								// Reminder for every entry; the field holds the latest one.
								reminderSerializer = ydfvw.inakk("Reminder");
								reminders.Add(reminderSerializer.vynbh(remindersReader.ReadSubtree()));
								fpeku(reader, "Reminder");
							}
							dspjo(remindersReader);
						}
						// A new array replaces fqumk each time Reminders is read; an element with
						// no Reminder entries leaves an empty array.
						target.fqumk = reminders.ToArray();
					}
					else
					{
						baseSerializer.sblzi(reader, target);
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
