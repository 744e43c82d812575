/*
 * Reads a RequestSoapHeader element, gathering the Role strings under UserRoles and
 * ApplicationRoles into two separate arrays. Each list is read through a subtree reader, and Role
 * children contribute their text in document order. Other top-level elements hit no switch case
 * and are ignored. Helpers are cached per name through HelperCache.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class RequestSoapHeaderHelper : DeserializationHelper<RequestSoapHeader>
    {

		/// <summary>
		/// Hands back the HelperCache entry for p, or builds and registers a new one.
		/// </summary>
		public static RequestSoapHeaderHelper GetInstance(string p)
		{
		    RequestSoapHeaderHelper result = HelperCache.GetObject<RequestSoapHeaderHelper>(p);
		    if (result == null)
		    {
		        result = new RequestSoapHeaderHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public RequestSoapHeaderHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, RequestSoapHeader p1)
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
					switch (loc1)
					{
					    case "UserRoles":
					        XmlReader i2 = p0.ReadSubtree();
					        // Role strings are gathered here in document order. For example, two
					        // Role children holding A and B give the array A, B, and an empty
					        // UserRoles gives a zero-length array.
					        System.Collections.Generic.List<System.String> internalarrayList = new System.Collections.Generic.List<System.String>();
					        while (ReadNextChild(i2))
					        {
					            if (p0.NodeType == XmlNodeType.Element)
					            {
					                string loc3 = i2.LocalName;
					                switch (loc3)
					                {
					                    case "Role":
					                        // Read moves from the Role start tag to its next node,
					                        // which is the text node for non-empty content, so
					                        // Value then holds the role string.
					                        i2.Read();
					                        loc1 = i2.Value;
					                        internalarrayList.Add(loc1);
					                        break;
					
					                    default:
					                        break;
					                }
					            }
					            ClearAttributes(i2);
					        }
					        p1.UserRoles = internalarrayList.ToArray();
					        break;
					    case "ApplicationRoles":
					        XmlReader i3 = p0.ReadSubtree();
					        // A separate list keeps application roles apart from user roles; both
					        // are built the same way.
					        System.Collections.Generic.List<System.String> internalarrayList2 = new System.Collections.Generic.List<System.String>();
					        while (ReadNextChild(i3))
					        {
					            if (p0.NodeType == XmlNodeType.Element)
					            {
					                string loc4 = i3.LocalName;
					                switch (loc4)
					                {
					                    case "Role":
					                        // This advances into the Role element so that Value
					                        // reads its text content rather than the tag.
					                        i3.Read();
					                        string loc2 = i3.Value;
					                        internalarrayList2.Add(loc2);
					                        break;
					
					                    default:
					                        break;
					                }
					            }
					            ClearAttributes(i3);
					        }
					        p1.ApplicationRoles = internalarrayList2.ToArray();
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
