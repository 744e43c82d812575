/*
 * Reads a GroupMembership from XML. Members and Owners are parsed here, and every other element or
 * attribute node goes to the ServiceObjectSchemaProvider. Each list is read through a subtree
 * reader: IdentityDetailsSchemaProvider turns each IdentityDetails child into an object, and the
 * results are collected into an array. GetInstance caches providers per element name in
 * SchemaProviderRegistry.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net;

internal class GroupMembershipSchemaProvider : SchemaProviderBase<GroupMembership>
{
	private ServiceObjectSchemaProvider baseProvider;

	/// <summary>
	/// The constructor leaves this null; ReadContent fetches the IdentityDetails provider into it
	/// at each IdentityDetails child.
	/// </summary>
	private IdentityDetailsSchemaProvider identityDetailsProvider;

	public static GroupMembershipSchemaProvider GetInstance(string elementName)
	{
		GroupMembershipSchemaProvider provider = SchemaProviderRegistry.GetInstance<GroupMembershipSchemaProvider>(elementName);
		if (provider == null)
		{
			provider = new GroupMembershipSchemaProvider(elementName);
			SchemaProviderRegistry.Register(provider);
		}
		return provider;
	}

	public GroupMembershipSchemaProvider(string elementName)
		: base(elementName)
	{
		baseProvider = ServiceObjectSchemaProvider.GetInstance(null);
	}

	public override void ReadContent(XmlReader reader, GroupMembership item)
	{
		bool flag = MoveToAttribute(reader);
		if (flag)
		{
			Skip(reader);
		}
		do
		{
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
			{
				switch (reader.LocalName)
				{
				case "Members":
				{
					// ReadSubtree limits the child scan to the Members element. Children other
					// than IdentityDetails are only passed to Skip.
					XmlReader xmlReader = reader.ReadSubtree();
					List<IdentityDetails> list = new List<IdentityDetails>();
					while (SkipToContentElement(xmlReader))
					{
						if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "IdentityDetails")
						{
							identityDetailsProvider = IdentityDetailsSchemaProvider.GetInstance("IdentityDetails");
							list.Add(identityDetailsProvider.Read(xmlReader.ReadSubtree()));
							EatElement(reader, "IdentityDetails");
						}
						Skip(xmlReader);
					}
					// With no IdentityDetails children the property gets an empty array, not null.
					// A repeated Members element replaces the earlier array.
					item.Members = list.ToArray();
					break;
				}
				case "Owners":
				{
					XmlReader xmlReader = reader.ReadSubtree();
					List<IdentityDetails> list = new List<IdentityDetails>();
					while (SkipToContentElement(xmlReader))
					{
						if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "IdentityDetails")
						{
							identityDetailsProvider = IdentityDetailsSchemaProvider.GetInstance("IdentityDetails");
							list.Add(identityDetailsProvider.Read(xmlReader.ReadSubtree()));
							EatElement(reader, "IdentityDetails");
						}
						Skip(xmlReader);
					}
					// Owners follows the same rules as Members: no children gives an empty array,
					// and the last occurrence wins.
					item.Owners = list.ToArray();
					break;
				}
				default:
					baseProvider.ReadContent(reader, item);
					break;
				}
			}
			if (SkipPending)
			{
				Skip(reader);
			}
		}
		while (MoveToNextContent(reader));
	}
}
