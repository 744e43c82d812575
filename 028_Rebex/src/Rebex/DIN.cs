/*
 * Supplies a public parameterless constructor for the partial class DIN.
 */
namespace Rebex
{
	internal partial class DIN
	{
		/// <summary>
		/// The body is empty, so this part sets no state.
		/// </summary>
		public DIN() { }
	}
}
