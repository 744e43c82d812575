/*
 * Handler whose GetResult simply returns the abstract Result property, so a subclass supplies only
 * that value and passes construction arguments through.
 */
using System.Security.Cryptography.X509Certificates;

namespace pndmn
{
    abstract class FixedResultHandler : HandlerBase
    {
        public override izqra GetResult()
        {
            return Result;
        }

        public abstract izqra Result { get; }

        public FixedResultHandler(vkjnw owner, axrqn mailsocket) : base(owner, mailsocket) { }

    }
}
