/*
 * Reads a GetItemResponseCollection element. An Items child is turned into an array of
 * GetItemResponse objects, and every other element is passed to a shared ResponseMessageHelper for
 * the common fields. Each Item is deserialized by a GetItemResponseHelper taken from HelperCache,
 * using a subtree reader. The outer loop advances with the base class's ReadNext until it returns
 * false.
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
    internal class GetItemResponseCollectionHelper : DeserializationHelper<GetItemResponseCollection>
    {
		private ResponseMessageHelper responseMessageHelper;
		private GetItemResponseHelper getItemResponseHelper;

		/// <summary>
		/// Reuses the helper stored in HelperCache under p, or creates and stores one when none is
		/// found.
		/// </summary>
		public static GetItemResponseCollectionHelper GetInstance(string p)
		{
		    GetItemResponseCollectionHelper result = HelperCache.GetObject<GetItemResponseCollectionHelper>(p);
		    if (result == null)
		    {
		        result = new GetItemResponseCollectionHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public GetItemResponseCollectionHelper(string p)
            : base(p)
		{
            // The base-element reader is taken once with a null name and kept for all unmatched
            // elements.
            responseMessageHelper = ResponseMessageHelper.GetInstance(null);
		}

		public override void ReadContent(XmlReader p0, GetItemResponseCollection p1)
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
                    if (loc1 == "Items")
					{
					    XmlReader i2 = p0.ReadSubtree();
					    // Items are added in document order, and the list becomes the array stored
					    // on the target. For example, three Item children give a three-element
					    // array, and an empty Items element gives a zero-length array.
					    System.Collections.Generic.List<GetItemResponse> internalarrayList = new System.Collections.Generic.List<GetItemResponse>();
					    while (ReadNextChild(i2)) {
					        if (p0.NodeType == XmlNodeType.Element)
					        {
					            string loc2 = i2.LocalName;
					            switch (loc2)
					            {
					                case "Item":
					                    getItemResponseHelper = GetItemResponseHelper.GetInstance("Item");
					                    internalarrayList.Add(getItemResponseHelper.Deserialize(i2.ReadSubtree()));
					                    EnsureEndElement(p0, "Item");
					                    break;
					
					                // Children of Items named anything but Item are dropped.
					                default:
					                    break;
					            }
					        }
					        ClearAttributes(i2);
					    }
					    p1.Items = internalarrayList.ToArray();
					}
					else
					{
						responseMessageHelper.ReadBaseElement(p0, p1);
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
