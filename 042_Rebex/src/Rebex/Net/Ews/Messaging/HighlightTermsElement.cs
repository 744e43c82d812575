/*
 * Fills a HighlightTerm from a term entry by copying the text of its Scope and Value children.
 * Other child names are ignored, and empty tags leave the property unchanged.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;

	internal class HighlightTermsElement : Element<HighlightTerm>
	{
		public static HighlightTermsElement GetInstance(string elementName)
		{
			HighlightTermsElement element = ElementRegistry.Find<HighlightTermsElement>(elementName);
			if (element == null)
			{
				element = new HighlightTermsElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public HighlightTermsElement(string elementName) : base(elementName)
		{
		}

		public override void LoadFromXml(XmlReader xr, HighlightTerm instance)
		{
			// be tolerant and don't throw exceptions
			if (IsOwnElement(xr))
				SkipElement(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName != null)
					{
						switch (xr.LocalName)
						{
							case "Scope":
								// Both values stay raw strings; unlike numeric fields elsewhere,
								// nothing here is converted and there is no Specified flag.
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.Scope = value;
								}
								break;
							case "Value":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value2 = xr.Value;
									instance.Value = value2;
								}
								break;
						}
					}
				}
				// be tolerant and don't throw any exception
				if (NeedsSkip)
					SkipElement(xr);
			}
			while (NextElement(xr));
		}
	}
}
