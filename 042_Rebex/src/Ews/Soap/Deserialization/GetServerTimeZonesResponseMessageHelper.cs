/*
 * Reads a GetServerTimeZonesResponseMessage element, picking out only its TimeZoneDefinition child
 * and ignoring every other element. The child is parsed by a TimeZoneDefinitionHelper taken from
 * HelperCache with a subtree reader, and EnsureEndElement then runs with the outer reader. Unlike
 * the other response readers here, it has no ResponseMessageHelper fallback.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class GetServerTimeZonesResponseMessageHelper : DeserializationHelper<GetServerTimeZonesResponseMessage>
    {
		private TimeZoneDefinitionHelper timeZoneDefinitionHelper;

		/// <summary>
		/// Looks up the helper for p in HelperCache and adds a new one when absent.
		/// </summary>
		public static GetServerTimeZonesResponseMessageHelper GetInstance(string p)
		{
		    GetServerTimeZonesResponseMessageHelper result = HelperCache.GetObject<GetServerTimeZonesResponseMessageHelper>(p);
		    if (result == null)
		    {
		        result = new GetServerTimeZonesResponseMessageHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public GetServerTimeZonesResponseMessageHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, GetServerTimeZonesResponseMessage p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				if (p0.NodeType != XmlNodeType.Element && p0.NodeType != XmlNodeType.Attribute)
				{
				}
				else
				{
					string loc1 = p0.LocalName;
                    if (loc1 == "TimeZoneDefinition")
					{
						timeZoneDefinitionHelper = TimeZoneDefinitionHelper.GetInstance("TimeZoneDefinition");
						// If several TimeZoneDefinition elements appear, each overwrites the
						// previous, so the property ends with the last.
						p1.TimeZoneDefinition = timeZoneDefinitionHelper.Deserialize(p0.ReadSubtree());
						EnsureEndElement(p0, "TimeZoneDefinition");
					}
				}
				if (HasMoreAttributes)
				{
					ClearAttributes(p0);
				}
			}
			while (ReadNext(p0));
		}
    }
}
