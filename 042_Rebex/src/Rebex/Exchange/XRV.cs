using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class XRV : RO<CKW>
	{
		/// <summary> Transformation class for the contained value. </summary>
		private XO valueTransform;

		/// <summary> Initializes the class. </summary>
		public XRV(string name) : base(name)
		{
			// The contained-value transform is fetched under a null name.
			valueTransform = XO.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static XRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			XRV transform = FO.B<XRV>(name);
			if (transform == null)
				FO.N(transform = new XRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, CKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				// Every node, whatever its type, is passed to the value transform. Each pass
				// replaces D, so the last result is the one kept.
				entity.D = valueTransform.JB(reader);
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
