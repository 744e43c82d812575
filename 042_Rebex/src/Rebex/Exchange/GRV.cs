using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class GRV : RO<OOT>
	{
		/// <summary> Transformation class for the base type. </summary>
		private YRV baseTransform;

		/// <summary> Initializes the class. </summary>
		public GRV(string name) : base(name)
		{
			// The base transform is fetched under a null name. It only walks the nodes and sets no
			// fields.
			baseTransform = YRV.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static GRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			GRV transform = FO.B<GRV>(name);
			if (transform == null)
				FO.N(transform = new GRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, OOT entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				// No fields are read at this level. Elements go to the base transform and all
				// other nodes are passed over.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseTransform.JB(reader, entity);
				}
				// GB runs only while YB holds. The loop stops once FB returns false.
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	// end of class GRV
	}
}
