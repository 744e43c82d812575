/*
 * Fills an AppManifestsResponseMessage from XML. The Manifests element is read through its own
 * subtree reader, and each Manifest child's text is Base64-decoded into a byte array. The
 * collected arrays become o.Manifests, in document order. Other nodes at the outer level go to the
 * null-named fallback reader.
 */
using System.Xml;
using System.Collections.Generic;

namespace Ews
{
	internal class AppManifestsResponseReader : ElementReader<AppManifestsResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		
		public static AppManifestsResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<AppManifestsResponseReader>(name);
			if (instance == null)
			{
                instance = new AppManifestsResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public AppManifestsResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, AppManifestsResponseMessage o)
		{
			if (this.IsAtStart(reader))
			{
				this.AdvanceReader(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) 
						|| (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					XmlReader transientReader;
					List<byte[]> manifestsList;
					string manifestTxt;
					string elementName = localName;
					if (((localName != null) 
								&& (elementName == "Manifests")))
					{
						transientReader = reader.ReadSubtree();
						// A new list is started for each Manifests element, so a repeated
						// Manifests element replaces the earlier array instead of adding to it.
						manifestsList = new List<byte[]>();
						while (this.ReadNext(transientReader))
						{
							if ((transientReader.NodeType == XmlNodeType.Element))
							{
								string childName = transientReader.LocalName;
								string childElementName = childName;
								if (((childName != null) 
											&& (childElementName == "Manifest")))
								{
									// Read moves from the Manifest start tag onto its text node,
									// whose Value is the Base64 text. Convert.FromBase64String
									// throws a FormatException when that text is not valid Base64;
									// for example, eight valid characters decode to at most six
									// bytes.
									transientReader.Read();
									manifestTxt = transientReader.Value;
									manifestsList.Add(System.Convert.FromBase64String(manifestTxt));
								}
							}
							// The subtree reader is advanced after every node, matched or not, so
							// children with other names are passed over without being collected.
							this.AdvanceReader(transientReader);
						}
						o.Manifests = manifestsList.ToArray();
					}
					else
					{
						this._anyAttributeReader.ReadElement(reader, o);
					}
				}
				if (base.NeedsAdvance)
				{
					this.AdvanceReader(reader);
				}
			}
			while (this.MoveNext(reader));
		}
	}
}
