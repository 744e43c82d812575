/*
 * Abstract base that passes its constructor arguments to ecrub; subclasses must implement
 * GetResult.
 */
namespace zhboo
{
	internal abstract class ProtocolHandlerBase : ecrub
	{
		public abstract grwad GetResult();

		public ProtocolHandlerBase(snekd owner, sshzr settings) : base(owner, settings)
		{
		}
	}
}
