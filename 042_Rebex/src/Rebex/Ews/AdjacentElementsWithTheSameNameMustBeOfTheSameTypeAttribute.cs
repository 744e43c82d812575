namespace Rebex.Ews {
	internal class AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute : fquqz {
	
		/// <summary>
///	Gets a cached AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute instance,
///	creating and caching it when not yet present.
/// </summary>
		public static AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute GetInstance(string name, string ns) {
			// The cache key joins ns and name with a slash, so ns "urn:a" and name "B" give
			// "urn:a/B"; one instance serves each pair.
			AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute a = cxmnr.mwvgw<AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute>(ns + "/" + name);
			if (a == null) {
				a = new AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute(name, ns);
				cxmnr.bcqtk(a);
			}
			return a;
		}
	
		/// <summary>
///	Constructs an AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute instance.
/// </summary>
		public AdjacentElementsWithTheSameNameMustBeOfTheSameTypeAttribute(string name, string ns) : base(name, ns) {
		}
		
		public void Serialize(System.Xml.XmlWriter writer, hyjpc value) {
			// The wrapper element is written only when ipicf is set. Nothing lies between start
			// and end, so with ipicf null this writes nothing.
			if (ipicf != null) {
				writer.WriteStartElement(mgayq.jcrvp(dfmtu), ipicf, dfmtu);
			}
			if (ipicf != null) {
				writer.WriteEndElement();
			}
		}
	}
}
