/*
 * Abstract fubmb operation whose subclasses must build a myvbl result through CreateResult.
 */
using jcfrv.jtfth;
using jcfrv.xmttb.frorm;

namespace jcfrv
{
	internal abstract class ImapResultOperation : fubmb
	{
		public abstract myvbl CreateResult();
		public ImapResultOperation(vmhia owner, elecg context) : base(owner, context)
		{
		}
	}
}
