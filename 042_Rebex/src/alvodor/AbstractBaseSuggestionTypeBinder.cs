/*
 * Serializes a value's xsbtu list to XML as a run of "Position" enum elements in the types
 * namespace, optionally wrapped in an element of its own. Several binders in this folder obtain it
 * with a null element name and call it before their own fields, so its output becomes the leading
 * children of their elements.
 */
using System;
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class AbstractBaseSuggestionTypeBinder : nchqh<zqfrt>
	{
		// no binding member

		public static AbstractBaseSuggestionTypeBinder GetInstance(string elementName, string ns)
		{
			// The lookup key is ns, a slash and elementName; a new binder is built and handed to
			// cilai.mmgtf only when cilai.uohqr returns null for that key.
			AbstractBaseSuggestionTypeBinder binder = cilai./*Tools*/uohqr<AbstractBaseSuggestionTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new AbstractBaseSuggestionTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public AbstractBaseSuggestionTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, zqfrt value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			if (value.xsbtu != null)
			{
				foreach (ihdda p in value.xsbtu)
				{
					// Only items whose runtime type is exactly ihdda are written, and a null list
					// writes nothing at all.
					if (((object)p).GetType() == typeof(ihdda))
					{
						nvzew/*MyTools*/.cnbca/*writeEnum*/(writer, (Enum)p, "Position", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
					}
				}
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
