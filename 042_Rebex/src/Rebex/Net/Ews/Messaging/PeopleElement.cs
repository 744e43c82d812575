/*
 * Reads a find-people response. Persona children of a People element are parsed by the registered
 * PersonaElement into an array, and three integer paging counters are parsed along with their
 * Specified flags. Any other element goes to the shared ResponseMessageElement for the common
 * response fields.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	internal class PeopleElement : Element<FindPeopleResponseMessage>
	{
		private ResponseMessageElement part_serviceElement;
		private PersonaElement part_Persona;

		public static PeopleElement GetInstance(string elementName)
		{
			PeopleElement element = ElementRegistry.Find<PeopleElement>(elementName);
			if (element == null)
			{
				element = new PeopleElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public PeopleElement(string elementName)
			: base(elementName)
		{
			part_serviceElement = ResponseMessageElement.GetInstance(null);
		}

		public override void LoadFromXml(XmlReader xr, FindPeopleResponseMessage instance)
		{
			if (IsOwnElement(xr))
				SkipElement(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "People":
							XmlReader peopleReader = xr.ReadSubtree();
							var itemList = new List<Persona>();
							// Each child of People gets SkipElement on the subtree reader after it
							// is handled, so children that are not Persona are passed over and
							// never added.
							while (MoveToNextChild(peopleReader))
							{
								if (xr.NodeType == XmlNodeType.Element)
								{
									if (peopleReader.LocalName != null)
									{
										switch (peopleReader.LocalName)
										{
											case "Persona":
												part_Persona = PersonaElement.GetInstance("Persona");
												itemList.Add(part_Persona.ReadFromXml(peopleReader.ReadSubtree()));
												ReadEndElement(xr, "Persona");
												break;
										}
									}
								}
								SkipElement(peopleReader);
							}
							// An empty People element gives an empty array rather than null, and
							// this replaces any earlier value.
							instance.People = itemList.ToArray();
							break;
						case "TotalNumberOfPeopleInView":
							if (!xr.IsEmptyElement)
							{
								xr.Read();
								string value = xr.Value;
								// Convert.ToInt32 throws on text that is not an integer within
								// Int32 range; the flag is set only after the parse succeeds, so a
								// real 0 differs from an absent count.
								instance.TotalNumberOfPeopleInView = Convert.ToInt32(value);
								instance.__TotalNumberOfPeopleInViewSpecified = true;
							}
							break;
						case "FirstMatchingRowIndex":
							if (!xr.IsEmptyElement)
							{
								xr.Read();
								string value = xr.Value;
								// The index is stored as given, with no check against the total or
								// the array length; a total of 50 with an index of 60 is kept
								// unchanged.
								instance.FirstMatchingRowIndex = Convert.ToInt32(value);
								instance.__FirstMatchingRowIndexSpecified = true;
							}
							break;
						case "FirstLoadedRowIndex":
							if (!xr.IsEmptyElement)
							{
								xr.Read();
								string value = xr.Value;
								instance.FirstLoadedRowIndex = Convert.ToInt32(value);
								instance.__FirstLoadedRowIndexSpecified = true;
							}
							break;
						default:
							part_serviceElement.LoadFromXml(xr, instance);
							break;
					}
				}
				if (NeedsSkip)
					SkipElement(xr);
			}
			while (NextElement(xr));
		}
	}
}
