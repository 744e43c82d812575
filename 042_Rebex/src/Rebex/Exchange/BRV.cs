using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class BRV : RO<DKW>
	{
		/// <summary> Transformation class for the ExtendedFieldURI property. </summary>
		private RVV extendedFieldUriTransform;

		/// <summary> Initializes the class. </summary>
		public BRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static BRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			BRV transform = FO.B<BRV>(name);
			if (transform == null)
				FO.N(transform = new BRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, DKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					switch (name)
					{
						case "BaseShape":
							{
								// An empty element has no text node, so D is left unchanged rather
								// than reading past the element.
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string s = reader.Value;
									// The text is mapped through JEE.D before it is stored.
									entity.D = JEE.D(s); 
								}
							}
							break;
						case "AdditionalProperties":
							{
								// The properties are collected from the subtree reader. When no
								// entries match, the result is a zero-length array, not null.
								XmlReader xmlArraySubtree = reader.ReadSubtree();
								System.Collections.Generic.List<TCT> valueList = new System.Collections.Generic.List<TCT>();
								while (HB(xmlArraySubtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (xmlArraySubtree.LocalName)
										{
											// Each ExtendedFieldURI child is read through its own
											// nested subtree and appended in document order.
											case "ExtendedFieldURI":
												extendedFieldUriTransform = RVV.SB("ExtendedFieldURI");
												valueList.Add(extendedFieldUriTransform.JB(xmlArraySubtree.ReadSubtree()));
												QB(reader, "ExtendedFieldURI");
												break;
										}
									}
								// GB runs on the subtree reader after every node, whether it was
								// matched or not.
								GB(xmlArraySubtree);
								}
								entity.J = valueList.ToArray(); 
							}
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	// end of class BRV
	}
}
