/*
 * Reads a get-persona response. A Persona child is parsed by the registered PersonaElement through
 * its own subtree reader, and every other element goes to the shared ResponseMessageElement for
 * the common response fields.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;

	internal class GetPersonaResponseElement : Element<GetPersonaResponseMessage>
	{
		private ResponseMessageElement part_serviceElement;
		private PersonaElement part_Persona;

		public static GetPersonaResponseElement GetInstance(string elementName)
		{
			GetPersonaResponseElement element = ElementRegistry.Find<GetPersonaResponseElement>(elementName);
			if (element == null)
			{
				element = new GetPersonaResponseElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public GetPersonaResponseElement(string elementName)
			: base(elementName)
		{
			part_serviceElement = ResponseMessageElement.GetInstance(null);
		}

		public override void LoadFromXml(XmlReader xr, GetPersonaResponseMessage instance)
		{
			if (IsOwnElement(xr))
				SkipElement(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "Persona":
							part_Persona = PersonaElement.GetInstance("Persona");
							// If several Persona elements appear, each one overwrites the previous
							// one, so only the last is kept.
							instance.Persona = part_Persona.ReadFromXml(xr.ReadSubtree());
							ReadEndElement(xr, "Persona");
							break;
						default:
							// The same message object is passed on, so the common fields land on
							// it directly.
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
