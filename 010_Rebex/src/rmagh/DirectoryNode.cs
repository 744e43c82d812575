/*
 * Declares a node that is itself an ljsyp and enumerates ljsyp items.
 */
namespace rmagh
{
	internal class DirectoryNode : agljx, gbwtd, ljsyp, System.Collections.Generic.IEnumerable<ljsyp>, System.Collections.IEnumerable
	{
		/// <summary>
		/// Passes every argument unchanged to agljx; omitted options arrive there as null.
		/// </summary>
		public DirectoryNode(gbwtd parent, wyell context, ljsyp item, ualkb options = null)
			: base(parent, context, item, options)
		{
		}
	}
}
