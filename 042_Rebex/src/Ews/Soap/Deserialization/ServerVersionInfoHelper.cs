/*
 * Reads a ServerVersion element. Four integer parts and a free-form Version string are copied from
 * elements or attributes of matching names. Each integer sets its matching Specified flag, so
 * callers can tell a missing part from a real zero. Helpers are shared per name via HelperCache.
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
    internal class ServerVersionInfoHelper : DeserializationHelper<ServerVersion>
    {

		/// <summary>
		/// Returns the HelperCache entry for p, creating and adding one if it is missing.
		/// </summary>
		public static ServerVersionInfoHelper GetInstance(string p)
		{
		    ServerVersionInfoHelper result = HelperCache.GetObject<ServerVersionInfoHelper>(p);
		    if (result == null)
		    {
		        result = new ServerVersionInfoHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public ServerVersionInfoHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, ServerVersion p1)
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
					switch (p0.LocalName)
					{
					    case "MajorVersion":
					        // MajorVersionSpecified is set only when this part is present, so an
					        // absent part leaves the flag false and the number at its default.
					        p1.MajorVersion = p0.ReadContentAsInt();
					        p1.MajorVersionSpecified = true;
					        break;
					    case "MinorVersion":
					        p1.MinorVersion = p0.ReadContentAsInt();
					        p1.MinorVersionSpecified = true;
					        break;
					    case "MajorBuildNumber":
					        p1.MajorBuildNumber = p0.ReadContentAsInt();
					        p1.MajorBuildNumberSpecified = true;
					        break;
					    case "MinorBuildNumber":
					        p1.MinorBuildNumber = p0.ReadContentAsInt();
					        p1.MinorBuildNumberSpecified = true;
					        break;
					    case "Version":
					        // Version is kept as a plain string and has no Specified flag, so
					        // absence shows only as the property's existing value.
					        p1.Version = p0.ReadContentAsString();
					        break;
						default:
							break;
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
