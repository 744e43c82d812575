/*
 * Fills a TKW entity from XML: JB walks nodes at the reader's level and dispatches on each local
 * name. The two extension lists are collected through a subtree reader into string arrays, while
 * UserId and EnabledOnly are read from the current node.
 */
using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class FRV : RO<TKW>
	{
		/// <summary> Initializes the class. </summary>
		public FRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static FRV SB(string name)
		{
			// When FO.B returns null for this name, a new transform is built and handed to FO.N
			// before being returned.
			FRV transform = FO.B<FRV>(name);
			if (transform == null)
				FO.N(transform = new FRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, TKW entity)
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
						case "UserEnabledExtensions":
							{
								// ReadSubtree limits the loop to this element, so String children
								// are collected in document order and other child names are
								// skipped.
								XmlReader xmlArraySubtree = reader.ReadSubtree();
								System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
								while (HB(xmlArraySubtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (xmlArraySubtree.LocalName)
										{
											case "String":
												{
													xmlArraySubtree.Read();
													string val = xmlArraySubtree.Value;
													valueList.Add(val); 
												}
												break;
										}
									}
								GB(xmlArraySubtree);
								}
								// An element with no String children still sets D, to an empty
								// array rather than null.
								entity.D = valueList.ToArray(); 
							}
							break;
						case "UserDisabledExtensions":
							{
								XmlReader xmlArraySubtree = reader.ReadSubtree();
								System.Collections.Generic.List<String> valueList = new System.Collections.Generic.List<String>();
								while (HB(xmlArraySubtree))
								{
									if (reader.NodeType == XmlNodeType.Element)
									{
										switch (xmlArraySubtree.LocalName)
										{
											case "String":
												{
													xmlArraySubtree.Read();
													string val = xmlArraySubtree.Value;
													valueList.Add(val); 
												}
												break;
										}
									}
								GB(xmlArraySubtree);
								}
								entity.J = valueList.ToArray(); 
							}
							break;
						case "UserId":
							{
								entity.L = reader.ReadContentAsString(); 
							}
							break;
						case "EnabledOnly":
							{
								// Q is set only after a boolean has been read into C, so a false
								// read from XML can be told apart from a value never read.
								entity.C = reader.ReadContentAsBoolean();
								entity.Q = true; 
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
