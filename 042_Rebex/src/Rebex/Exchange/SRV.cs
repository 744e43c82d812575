using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class SRV : MO
	{
		/// <summary> Initializes the class. </summary>
		public SRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static SRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			SRV transform = FO.B<SRV>(name);
			if (transform == null)
				FO.N(transform = new SRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public void JB(XmlReader reader, JKW entity)
		{
			// This transform reads no fields. It only walks the nodes, so the entity is left as
			// passed in.
			if (LB(reader))
				GB(reader);
			do
			{
				// GB runs only while YB holds. The loop stops once FB returns false.
				if (YB)
					GB(reader);
			} while (FB(reader));
		}


	}
}
