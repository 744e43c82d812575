using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class TRV : RO<NOT>
	{
		/// <summary> Transformation class for the base type. </summary>
		private YBV baseTransform;

		/// <summary> Initializes the class. </summary>
		public TRV(string name) : base(name)
		{
			// The base transform is fetched under a null name, so it is not tied to this element's
			// root name.
			baseTransform = YBV.SB(null);
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static TRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			TRV transform = FO.B<TRV>(name);
			if (transform == null)
				FO.N(transform = new TRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, NOT entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				// Only element and attribute nodes go to the base transform. Other node types fall
				// through to the advance step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseTransform.JB(reader, entity);
				}
				// GB runs only while YB holds. The loop stops once FB returns false.
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
