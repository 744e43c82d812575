using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class IRV : RO<QKW>
	{
		/// <summary> Transformation class for the ItemId property. </summary>
		private TKV itemIdTransform;

		/// <summary> Initializes the class. </summary>
		public IRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static IRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			IRV transform = FO.B<IRV>(name);
			if (transform == null)
				FO.N(transform = new IRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, QKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					string s;
					switch (name)
					{
						case "ActionType":
							// An empty element leaves D unchanged. Otherwise the text is mapped
							// through YEE.D.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.D = YEE.D(s); 
							}
							break;
						case "ItemId":
							// The ItemId subtree is read by the nested transform. QB is then
							// called with the same element name.
							itemIdTransform = TKV.SB("ItemId");
							entity.J = itemIdTransform.JB(reader.ReadSubtree());
							QB(reader, "ItemId");
							break;
						case "NewReminderTime":
							// The reminder time is stored as raw text, without parsing it as a
							// date.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								s = reader.Value;
								entity.L = s; 
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
