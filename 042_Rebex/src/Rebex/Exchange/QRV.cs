using System;
using System.Xml;
namespace Rebex.Exchange
{
	/// <summary>
	/// Schema entity transform class.
	/// </summary>
	internal class QRV : RO<VKW>
	{
		/// <summary> Transformation class for the DeleteFromFolderStateDefinition property. </summary>
		private GRV deleteFromFolderTransform;

		/// <summary> Transformation class for the DeletedOccurrenceStateDefinition property. </summary>
		private CRV deletedOccurrenceTransform;

		/// <summary> Transformation class for the LocationBasedStateDefinition property. </summary>
		private LRV locationBasedTransform;

		/// <summary> Initializes the class. </summary>
		public QRV(string name) : base(name)
		{
		}

		/// <summary>
		/// Entity -> Value mapped class getter.
		/// </summary>
		/// <param name="name">Entity root node name.</param>
		/// <returns>Entity-mapped class.</returns>
		public static QRV SB(string name)
		{
			// FO.B is asked first for a registered transform. A new one is built and passed to
			// FO.N only when that lookup returns null.
			QRV transform = FO.B<QRV>(name);
			if (transform == null)
				FO.N(transform = new QRV(name));
			return transform;
		}
		
		/// <summary>
		/// Value -> Entity binding.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> entity instance.</param>
		/// <param name="entity">Destination entity instance.</param>
		public override void JB(XmlReader reader, VKW entity)
		{
			if (LB(reader))
				GB(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// All three state definitions write entity.D. If several appear, the last one
					// read replaces the earlier ones.
					string name = reader.LocalName;
					switch (name)
					{
						case "DeleteFromFolderStateDefinition":
							// The child transform reads only the element's subtree. QB is then
							// called with the same element name.
							deleteFromFolderTransform = GRV.SB("DeleteFromFolderStateDefinition");
							entity.D = deleteFromFolderTransform.JB(reader.ReadSubtree());
							QB(reader, "DeleteFromFolderStateDefinition");
							break;
						case "DeletedOccurrenceStateDefinition":
							// Same subtree pattern as above. The result again goes into D.
							deletedOccurrenceTransform = CRV.SB("DeletedOccurrenceStateDefinition");
							entity.D = deletedOccurrenceTransform.JB(reader.ReadSubtree());
							QB(reader, "DeletedOccurrenceStateDefinition");
							break;
						case "LocationBasedStateDefinition":
							// Same subtree pattern as above. The result again goes into D.
							locationBasedTransform = LRV.SB("LocationBasedStateDefinition");
							entity.D = locationBasedTransform.JB(reader.ReadSubtree());
							QB(reader, "LocationBasedStateDefinition");
							break;
					}
				}
				if (YB)
					GB(reader);
			} while (FB(reader));
		}

	}
}
