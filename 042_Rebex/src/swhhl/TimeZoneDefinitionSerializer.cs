/*
 * Reads a full time zone definition into an mzebd. Id and Name are read as strings. Periods and
 * TransitionsGroups are each walked with their own subtree reader and collected into arrays of
 * cbmlp and tdowk, with each child handed to PeriodSerializer or TransitionsGroupSerializer
 * through a further subtree reader. A single Transitions element is parsed by
 * TransitionsGroupSerializer into otevy.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace swhhl
{
	internal class TimeZoneDefinitionSerializer : jfyfr<mzebd>
	{
		private PeriodSerializer periodSerializer;

		private TransitionsGroupSerializer transitionsSerializer;

		public static TimeZoneDefinitionSerializer GetInstance(string name)
		{
			TimeZoneDefinitionSerializer instance = sjlds.unyqj<TimeZoneDefinitionSerializer>(name);
			if (instance == null)
			{
				instance = new TimeZoneDefinitionSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public TimeZoneDefinitionSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, mzebd definition)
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
					if (elementName != null)
					{
						// Lengths pick the branch: Periods has 7 characters, TransitionsGroups 17,
						// Transitions 11, Id 2 and Name 4.
						switch (elementName.Length)
						{
						case 7:
							if (elementName == "Periods")
							{
								XmlReader periodsReader = reader.ReadSubtree();
								// The list starts empty on every Periods element, so a second one
								// replaces jjxhq rather than adding to it. A Periods element with
								// no Period children yields an empty array.
								List<cbmlp> list = new List<cbmlp>();
								// jvhgz drives the walk over the subtree reader, and ovlpi on that
								// reader runs after each visited node whether or not it was a
								// Period.
								while (jvhgz(periodsReader))
								{
									if (reader.NodeType == XmlNodeType.Element && periodsReader.LocalName == "Period")
									{
										periodSerializer = PeriodSerializer.GetInstance("Period");
										list.Add(periodSerializer.qhyjz(periodsReader.ReadSubtree()));
										hucxs(reader, "Period");
									}
									ovlpi(periodsReader);
								}
								definition.jjxhq = list.ToArray();
							}
							break;
						case 17:
							if (elementName == "TransitionsGroups")
							{
								XmlReader groupsReader = reader.ReadSubtree();
								List<tdowk> list2 = new List<tdowk>();
								while (jvhgz(groupsReader))
								{
									if (reader.NodeType == XmlNodeType.Element && groupsReader.LocalName == "TransitionsGroup")
									{
										transitionsSerializer = TransitionsGroupSerializer.GetInstance("TransitionsGroup");
										list2.Add(transitionsSerializer.qhyjz(groupsReader.ReadSubtree()));
										hucxs(reader, "TransitionsGroup");
									}
									ovlpi(groupsReader);
								}
								definition.ejmmc = list2.ToArray();
							}
							break;
						case 11:
							if (elementName == "Transitions")
							{
								// The same group reader type serves Transitions, fetched under the
								// name Transitions instead of TransitionsGroup.
								transitionsSerializer = TransitionsGroupSerializer.GetInstance("Transitions");
								definition.otevy = transitionsSerializer.qhyjz(reader.ReadSubtree());
								hucxs(reader, "Transitions");
							}
							break;
						case 2:
							if (elementName == "Id")
							{
								definition.tfgsr = reader.ReadContentAsString();
							}
							break;
						case 4:
							if (elementName == "Name")
							{
								definition.lquns = reader.ReadContentAsString();
							}
							break;
						}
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
