/*
 * Reads a GetItemResponseMessage element. An ItemIds child becomes an array of ItemId objects, and
 * all other elements go to a shared ResponseMessageHelper that fills the inherited response
 * fields. Each ItemId is parsed by an ItemIdHelper taken from HelperCache, using a subtree reader,
 * before EnsureEndElement runs on the outer reader. The loop continues while the base class's
 * ReadNext returns true.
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
    internal class GetItemResponseMessageHelper : DeserializationHelper<GetItemResponseMessage>
    {
		private ResponseMessageHelper responseMessageHelper;
		private ItemIdHelper itemIdHelper;

		/// <summary>
		/// Returns the HelperCache entry for p, constructing and registering one the first time.
		/// </summary>
		public static GetItemResponseMessageHelper GetInstance(string p)
		{
		    GetItemResponseMessageHelper result = HelperCache.GetObject<GetItemResponseMessageHelper>(p);
		    if (result == null)
		    {
		        result = new GetItemResponseMessageHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public GetItemResponseMessageHelper(string p)
            : base(p)
		{
            // Fetched once with a null name and reused for every element other than ItemIds.
            responseMessageHelper = ResponseMessageHelper.GetInstance(null);
		}

		public override void ReadContent(XmlReader p0, GetItemResponseMessage p1)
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
                    if (loc1 == "ItemIds")
					{
					    XmlReader i2 = p0.ReadSubtree();
					    // Ids keep their document order; two ItemId children give a two-element
					    // array, and none gives an empty array.
					    System.Collections.Generic.List<ItemId> internalarrayList = new System.Collections.Generic.List<ItemId>();
					    while (ReadNextChild(i2)) {
					        if (p0.NodeType == XmlNodeType.Element)
					        {
					            string loc2 = i2.LocalName;
					            switch (loc2)
					            {
					                case "ItemId":
					                    itemIdHelper = ItemIdHelper.GetInstance("ItemId");
					                    internalarrayList.Add(itemIdHelper.Deserialize(i2.ReadSubtree()));
					                    EnsureEndElement(p0, "ItemId");
					                    break;
					
					                // Children that are not ItemId are skipped.
					                default:
					                    break;
					            }
					        }
					        ClearAttributes(i2);
					    }
					    p1.ItemIds = internalarrayList.ToArray();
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
