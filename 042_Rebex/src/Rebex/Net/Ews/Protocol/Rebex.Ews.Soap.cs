/*
 * Writes folder and permission data as XML elements in the Exchange Web Services types namespace.
 * Each class hands out instances through a static Create, which looks up a registry keyed by
 * namespace plus "/" plus name and registers a new instance when none is found. Serialize
 * optionally opens a wrapping element named by the instance. It then writes child elements in a
 * fixed order, skipping null references and value fields whose Specified flag is false. Nested
 * values are passed to other element serializers, each fetched through its own Create and held in
 * a field just before use.
 */
using System.Xml;

namespace Rebex.Net.Ews.Protocol
{
	#region EWS SavedItemFolderId

	internal class EWSSavedItemFolderId : EWSDefinitionBase
	{
		/// <summary>
		/// Serves both FolderId and ParentFolderId, so after a call it holds whichever serializer
		/// was fetched last; it is only read within the same Serialize call.
		/// </summary>
		private EWSFolderId folderIdElement;
		private EWSExtendedProperty extendedPropertyElement;
		private EWSManagedFolderInformation managedFolderInformationElement;
		private EWSEffectiveRights effectiveRightsElement;
		/// <summary>
		/// Shared by PolicyTag and ArchiveTag, which differ only in the element name passed to
		/// Create.
		/// </summary>
		private EWSRetentionTag retentionTagElement;

		#region predefined EWS elements

		/// <summary>
		/// Hides the base Create so callers get the typed class. For name "SavedItemFolderId" and
		/// the types namespace, the lookup key is the namespace URI followed by
		/// "/SavedItemFolderId".
		/// </summary>
		public static new EWSSavedItemFolderId Create(string name, string xmlNamespace)
		{
			// try to find existing predefined element for reuse
			EWSSavedItemFolderId result = EWSDefinition.FindElement<EWSSavedItemFolderId>(xmlNamespace + "/" + name);

			// no element, create new one with required parameters
			if (result == null)
			{
				result = new EWSSavedItemFolderId(name, xmlNamespace);
				EWSDefinition.AddElement(result);
			}

			// return 
			return result;
		}

		#endregion
		#region serialization

		/// <summary>
		/// Calling the constructor directly skips registration, so only instances made through
		/// Create can be found by later lookups.
		/// </summary>
		public EWSSavedItemFolderId(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Serializes the <see cref="EWSSavedItemFolderId"/>.
		/// </summary>
		/// <param name="aWriter">The serialization <see cref="System.Xml.XmlWriter"/>.</param>
		/// <param name="elem">The <see cref="BaseFolderType"/> element to serialize.</param>
		public void Serialize(XmlWriter aWriter, BaseFolderType elem)
		{
			// With a null Name no wrapper is opened, and the children go straight into whatever
			// element the writer currently has open.
			if (Name != null)
			{
				aWriter.WriteStartElement(EWSNamespaces.GetPrefix(Namespace), Name, Namespace);
			}

			// elem is dereferenced without a check, so a null argument throws here.
			if (elem.FolderId != null)
			{
				folderIdElement = EWSFolderId.Create("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdElement.Serialize(aWriter, elem.FolderId);
			}

			if (elem.ParentFolderId != null)
			{
				folderIdElement = EWSFolderId.Create("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
				folderIdElement.Serialize(aWriter, elem.ParentFolderId);
			}

			EWSValueWriter.WriteString(aWriter, elem.FolderClass, "FolderClass", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);

			EWSValueWriter.WriteString(aWriter, elem.DisplayName, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);

			// The Specified flag, not the value, decides output: TotalCount 0 with the flag false
			// writes nothing, while 0 with the flag true writes the element.
			if (elem.TotalCountSpecified)
			{
				EWSValueWriter.WriteInt32(aWriter, elem.TotalCount, "TotalCount", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.ChildFolderCountSpecified)
			{
				EWSValueWriter.WriteInt32(aWriter, elem.ChildFolderCount, "ChildFolderCount", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.ExtendedProperty != null)
			{
				ExtendedPropertyType[] array = elem.ExtendedProperty;
				foreach (ExtendedPropertyType item in array)
				{
					// The exact type comparison skips items whose runtime type derives from
					// ExtendedPropertyType, so only base-type items are written. A null entry in
					// the array throws at GetType.
					if (item.GetType() == typeof(ExtendedPropertyType))
					{
						extendedPropertyElement = EWSExtendedProperty.Create("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
						extendedPropertyElement.Serialize(aWriter, item);
					}
				}
			}

			if (elem.ManagedFolderInformation != null)
			{
				managedFolderInformationElement = EWSManagedFolderInformation.Create("ManagedFolderInformation", "http://schemas.microsoft.com/exchange/services/2006/types");
				managedFolderInformationElement.Serialize(aWriter, elem.ManagedFolderInformation);
			}

			if (elem.EffectiveRights != null)
			{
				effectiveRightsElement = EWSEffectiveRights.Create("EffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types");
				effectiveRightsElement.Serialize(aWriter, elem.EffectiveRights);
			}

			// The order of these blocks sets the order of child elements in the output, so adding
			// a field means choosing its place in this sequence.
			if (elem.DistinguishedFolderIdSpecified)
			{
				EWSValueWriter.WriteEnum(aWriter, elem.DistinguishedFolderId, "DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.PolicyTag != null)
			{
				retentionTagElement = EWSRetentionTag.Create("PolicyTag", "http://schemas.microsoft.com/exchange/services/2006/types");
				retentionTagElement.Serialize(aWriter, elem.PolicyTag);
			}

			if (elem.ArchiveTag != null)
			{
				retentionTagElement = EWSRetentionTag.Create("ArchiveTag", "http://schemas.microsoft.com/exchange/services/2006/types");
				retentionTagElement.Serialize(aWriter, elem.ArchiveTag);
			}

			// Mirrors the check that opened the wrapper, so start and end elements stay paired
			// whether or not Name is set.
			if (Name != null)
			{
				aWriter.WriteEndElement();
			}
		}

		#endregion
	}

	#endregion

	#region EWS PermissionSet

	/// <summary>
	/// Serializes a BasePermissionType with the same registry and wrapper pattern as the folder
	/// serializer above.
	/// </summary>
	internal class EWSPermissionSet : EWSDefinitionBase
	{
		private EWSUserId userIdElement;

		#region predefined EWS elements

		/// <summary>
		/// Keys follow the same namespace + "/" + name pattern, so a permission set and a folder
		/// with the same name and namespace produce the same key.
		/// </summary>
		public static new EWSPermissionSet Create(string name, string xmlNamespace)
		{
			// try to find existing predefined element for reuse
			EWSPermissionSet result = EWSDefinition.FindElement<EWSPermissionSet>(xmlNamespace + "/" + name);

			// no element, create new one with required parameters
			if (result == null)
			{
				result = new EWSPermissionSet(name, xmlNamespace);
				EWSDefinition.AddElement(result);
			}

			// return 
			return result;
		}

		#endregion
		#region serialization

		public EWSPermissionSet(string elementName, string xmlNamespace)
			: base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Serializes the <see cref="EWSPermissionSet"/>.
		/// </summary>
		/// <param name="aWriter">The serialization <see cref="System.Xml.XmlWriter"/>.</param>
		/// <param name="elem">The <see cref="BasePermissionType"/> element to serialize.</param>
		public void Serialize(XmlWriter aWriter, BasePermissionType elem)
		{
			// A null Name writes only the child elements, with no wrapper around them.
			if (Name != null)
			{
				aWriter.WriteStartElement(EWSNamespaces.GetPrefix(Namespace), Name, Namespace);
			}

			// A null elem throws here, since it is used without a check.
			if (elem.UserId != null)
			{
				userIdElement = EWSUserId.Create("UserId", "http://schemas.microsoft.com/exchange/services/2006/types");
				userIdElement.Serialize(aWriter, elem.UserId);
			}

			// Each boolean is written only when its Specified flag is set, so an explicit false
			// still appears as an element, while an unset flag omits it.
			if (elem.CanCreateItemsSpecified)
			{
				EWSValueWriter.WriteBoolean(aWriter, elem.CanCreateItems, "CanCreateItems", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.CanCreateSubFoldersSpecified)
			{
				EWSValueWriter.WriteBoolean(aWriter, elem.CanCreateSubFolders, "CanCreateSubFolders", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.IsFolderOwnerSpecified)
			{
				EWSValueWriter.WriteBoolean(aWriter, elem.IsFolderOwner, "IsFolderOwner", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.IsFolderVisibleSpecified)
			{
				EWSValueWriter.WriteBoolean(aWriter, elem.IsFolderVisible, "IsFolderVisible", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.IsFolderContactSpecified)
			{
				EWSValueWriter.WriteBoolean(aWriter, elem.IsFolderContact, "IsFolderContact", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			// EditItems and DeleteItems go through WriteEnum under the same Specified gating as
			// the booleans.
			if (elem.EditItemsSpecified)
			{
				EWSValueWriter.WriteEnum(aWriter, elem.EditItems, "EditItems", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			if (elem.DeleteItemsSpecified)
			{
				EWSValueWriter.WriteEnum(aWriter, elem.DeleteItems, "DeleteItems", "http://schemas.microsoft.com/exchange/services/2006/types", EWSVersion.Default);
			}

			// Closes the wrapper only when one was opened above, keeping the writer's element
			// nesting balanced.
			if (Name != null)
			{
				aWriter.WriteEndElement();
			}
		}

		#endregion
	}

	#endregion
}
