/*
 * Declares an enumerable sequence of bsexh items whose construction is handled entirely by olgeh.
 */
namespace rasnc
{
	internal class rwuji : olgeh, zhybg, bsexh, System.Collections.Generic.IEnumerable<bsexh>, System.Collections.IEnumerable
	{
		/// <summary>
		/// All four arguments, including options that defaults to null, pass unchanged to the base
		/// constructor.
		/// </summary>
		public rwuji(zhybg owner, fbynf path, bsexh parent, gsorc options = null)
			: base(owner, path, parent, options)
		{
		}
	}
}
