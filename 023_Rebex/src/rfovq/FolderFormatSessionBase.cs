/*
 * Declares an abstract session base, derived from jkmjv, that requires every session to report its
 * folder format and passes context and options unchanged to jkmjv.
 */
using rftzv.rflmq;
using rftzv.rflmq.rfxxs;
using rftzv.rfowi;
using rftzv.rfouu.rfouu.rfogz;
using rftzv.rfouu.rfouu.rfpwq;
using rftzv.rfouu.rfouu.rfyyr;
using rftzv.rfyi.rflmq;

namespace rfovq
{
	abstract class FolderFormatSessionBase : jkmjv
	{
		/// <summary>Gets the folder format convention of the session.</summary>
		public abstract youoi GetFolderFormat();

		public FolderFormatSessionBase(xrufl context, nbihq options) : base(context, options)
		{
		}
	}
}
