/*
 * Declares a class enumerable as rrbzf items; its only member is a constructor.
 */
namespace nfynz
{
	internal class rzoqr : pedkv, crhxk, rrbzf, System.Collections.Generic.IEnumerable<rrbzf>, System.Collections.IEnumerable
	{
		/// <summary>
		/// All arguments go unchanged to pedkv, with settings passed as null when omitted.
		/// </summary>
		public rzoqr(crhxk parent, ukesf info, rrbzf node, nqfza settings = null) : base(parent, info, node, settings)
		{
		}
	}
}
