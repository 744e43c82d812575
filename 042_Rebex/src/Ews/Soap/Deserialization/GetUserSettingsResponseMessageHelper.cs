/*
 * Reads a GetUserSettingsResponseMessage element and keeps only its ConnectingSID child. That
 * child is parsed by a UserSIDHelper taken from HelperCache with a subtree reader. Every other
 * element is passed over without being read into the target object.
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
    internal class GetUserSettingsResponseMessageHelper : DeserializationHelper<GetUserSettingsResponseMessage>
    {
		private UserSIDHelper userSIDHelper;

		/// <summary>
		/// Returns the HelperCache entry for p, creating and storing one on first use.
		/// </summary>
		public static GetUserSettingsResponseMessageHelper GetInstance(string p)
		{
		    GetUserSettingsResponseMessageHelper result = HelperCache.GetObject<GetUserSettingsResponseMessageHelper>(p);
		    if (result == null)
		    {
		        result = new GetUserSettingsResponseMessageHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public GetUserSettingsResponseMessageHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, GetUserSettingsResponseMessage p1)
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
                    if (loc1 == "ConnectingSID")
					{
						userSIDHelper = UserSIDHelper.GetInstance("ConnectingSID");
						// A repeated ConnectingSID replaces the earlier value; only the last one
						// read is kept.
						p1.ConnectingSID = userSIDHelper.Deserialize(p0.ReadSubtree());
						EnsureEndElement(p0, "ConnectingSID");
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
