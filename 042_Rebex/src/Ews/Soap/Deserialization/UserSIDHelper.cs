/*
 * Reads a UserSIDInformation element. The first recognised child among PrincipalName, SID,
 * PrimarySmtpAddress and SmtpAddress is parsed by its own cached helper into the single Item
 * property. Each child helper reads a subtree reader, and EnsureEndElement then runs on the outer
 * reader. Children with other names are ignored.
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
    internal class UserSIDHelper : DeserializationHelper<UserSIDInformation>
    {
		private PrincipalNameHelper principalNameHelper;
		private SidHelper sidHelper;
		private PrimarySmtpAddressHelper primarySmtpAddressHelper;
		private SmtpAddressHelper smtpAddressHelper;

		/// <summary>
		/// Looks up p in HelperCache and caches a newly built helper when none exists.
		/// </summary>
		public static UserSIDHelper GetInstance(string p)
		{
		    UserSIDHelper result = HelperCache.GetObject<UserSIDHelper>(p);
		    if (result == null)
		    {
		        result = new UserSIDHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public UserSIDHelper(string p)
            : base(p)
		{
		}

		public override void ReadContent(XmlReader p0, UserSIDInformation p1)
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
					// All four cases write the same Item property, so if more than one appears the
					// last wins. For example, PrincipalName followed by SID leaves Item holding
					// the Sid object.
					switch (p0.LocalName)
					{
					    case "PrincipalName":
					        principalNameHelper = PrincipalNameHelper.GetInstance("PrincipalName");
					        p1.Item = principalNameHelper.Deserialize(p0.ReadSubtree());
					        EnsureEndElement(p0, "PrincipalName");
					        break;
					    case "SID":
					        sidHelper = SidHelper.GetInstance("SID");
					        p1.Item = sidHelper.Deserialize(p0.ReadSubtree());
					        EnsureEndElement(p0, "SID");
					        break;
					    case "PrimarySmtpAddress":
					        primarySmtpAddressHelper = PrimarySmtpAddressHelper.GetInstance("PrimarySmtpAddress");
					        p1.Item = primarySmtpAddressHelper.Deserialize(p0.ReadSubtree());
					        EnsureEndElement(p0, "PrimarySmtpAddress");
					        break;
					    case "SmtpAddress":
					        smtpAddressHelper = SmtpAddressHelper.GetInstance("SmtpAddress");
					        p1.Item = smtpAddressHelper.Deserialize(p0.ReadSubtree());
					        EnsureEndElement(p0, "SmtpAddress");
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
