/*
 * Abstract command base adding a GetResult method that concrete subclasses must implement to
 * return an ImapResult.
 */
namespace ImapInternals
{
	internal abstract class ImapResultCommand : ImapCommandBase
	{
        public abstract ImapResult GetResult();

        public ImapResultCommand(ImapSession p0, ImapCommandOptions p1) : base(p0, p1)
        {
        }
    }
}
