using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class ASV : RO<MOT>
	{
		/// <summary> Transformation class for the base type. </summary>
		private YBV baseTransform;

		/// <summary> Initializes the class. </summary>
		public ASV(string name) : base(name)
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
		public static ASV SB(string name)
		{
			// FO.B is asked first for a transform registered under this name. A new one is built
			// only when that lookup returns null.
			ASV transform = FO.B<ASV>(name);
			if (transform == null)
				FO.N(transform = new ASV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, MOT entity)
		{
			// When LB holds for the reader, GB runs once before the loop, so the first pass starts
			// from where GB leaves the reader.
			if (LB(reader))
				GB(reader);
			do
			{
				// Only element and attribute nodes go to the base transform. Text, whitespace and
				// end tags are passed over here.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseTransform.JB(reader, entity);
				}
				// GB runs after a node is handled only while YB holds. The loop then continues as
				// long as FB returns true.
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	// end of class ASV
	}
}
