/*
 * Reads a GetFolderResponseMessage element into an object. FolderShape and FolderIds children are
 * parsed here, and every other element is passed to a shared ResponseMessageHelper so its common
 * fields are filled on the same object. Child elements go to per-type helpers obtained from
 * HelperCache through their GetInstance methods. Each helper is fed a subtree reader, and
 * EnsureEndElement is then called with the parent reader. ReadContent expects the reader on the
 * element and loops until the base class's ReadNext returns false.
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
    internal class GetFolderResponseMessageHelper : DeserializationHelper<GetFolderResponseMessage>
    {
		private ResponseMessageHelper responseMessageHelper;
		private FolderShapeHelper folderShapeHelper;
		private DistinguishedFolderIdHelper distinguishedFolderIdHelper;
		private FolderIdHelper folderIdHelper;

		/// <summary>
		/// Looks up a helper for p in HelperCache; on a miss it builds one and adds it, so later
		/// calls with the same name reuse that instance.
		/// </summary>
		public static GetFolderResponseMessageHelper GetInstance(string p)
		{
		    GetFolderResponseMessageHelper result = HelperCache.GetObject<GetFolderResponseMessageHelper>(p);
		    if (result == null)
		    {
		        result = new GetFolderResponseMessageHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public GetFolderResponseMessageHelper(string p)
            : base(p)
		{
            // The base-element reader is fetched once with a null name and reused for every
            // element not matched below.
            responseMessageHelper = ResponseMessageHelper.GetInstance(null);
		}

		public override void ReadContent(XmlReader p0, GetFolderResponseMessage p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				// Only element and attribute nodes are dispatched by name; text, whitespace and
				// other node kinds fall through to the attribute check.
				if (p0.NodeType != XmlNodeType.Element && p0.NodeType != XmlNodeType.Attribute)
				{
				}
				else
				{
					switch (p0.LocalName)
					{
					    case "FolderShape":
					        folderShapeHelper = FolderShapeHelper.GetInstance("FolderShape");
					        p1.FolderShape = folderShapeHelper.Deserialize(p0.ReadSubtree());
					        EnsureEndElement(p0, "FolderShape");
					        break;
					    case "FolderIds":
					        XmlReader i2 = p0.ReadSubtree();
					        // Children are collected in document order and stored as an array, so
					        // a FolderIds element with no recognised children yields an empty
					        // array rather than null. For example, one DistinguishedFolderId
					        // followed by one FolderId gives two entries, with the distinguished
					        // id first.
					        System.Collections.Generic.List<BaseFolderId> internalarrayList = new System.Collections.Generic.List<BaseFolderId>();
					        while (ReadNextChild(i2)) {
					            if (p0.NodeType == XmlNodeType.Element)
					            {
					                switch (i2.LocalName)
					                {
					                    case "DistinguishedFolderId":
					                        distinguishedFolderIdHelper = DistinguishedFolderIdHelper.GetInstance("DistinguishedFolderId");
					                        internalarrayList.Add((BaseFolderId)distinguishedFolderIdHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "DistinguishedFolderId");
					                        break;
					                    case "FolderId":
					                        folderIdHelper = FolderIdHelper.GetInstance("FolderId");
					                        internalarrayList.Add((BaseFolderId)folderIdHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "FolderId");
					                        break;
					
					                    // Child names other than the two folder-id kinds are
					                    // skipped and not added.
					                    default:
					                        break;
					                }
					            }
					            ClearAttributes(i2);
					        }
					        p1.FolderIds = internalarrayList.ToArray();
					        break;
						default:
							responseMessageHelper.ReadBaseElement(p0, p1);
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
