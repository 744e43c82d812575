using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class YRV : RO<ZOT>
	{
		/// <summary> Initializes the class. </summary>
		public YRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static YRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			YRV transform = FO.B<YRV>(name);
			if (transform == null)
				FO.N(transform = new YRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, ZOT entity)
		{
			// This transform reads no fields. It only walks the nodes, so the entity is left as it
			// was passed in.
			if (LB(reader))
				GB(reader);
			do
			{
				// GB runs only while YB holds. The loop stops once FB returns false.
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	// end of class YRV
	}
}
