/*
 * A collection type that only forwards its construction to the iblll base class.
 */
using System.Collections.Generic;

namespace qbmws
{
	internal class FileStreamsCollection : qbmws.iblll, qbmws.ktpaa, qbmws.vbaor,
		System.Collections.Generic.IEnumerable<qbmws.vbaor>, System.Collections.IEnumerable
	{

		/// <summary>
		/// Omitting options passes null to the base constructor.
		/// </summary>
		public FileStreamsCollection(qbmws.ktpaa owner, qbmws.jizhw context, qbmws.vbaor stream, qbmws.pobyd options = null)
			: base(owner, context, stream, options)
		{
		}
	}
}
