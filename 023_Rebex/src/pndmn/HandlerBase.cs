/*
 * Abstract handler over ximru that forwards its constructor arguments and requires each subclass
 * to implement GetResult.
 */
using System.Security.Cryptography.X509Certificates;

namespace pndmn
{
    abstract class HandlerBase : ximru
    {
        public HandlerBase(vkjnw owner, axrqn mailsocket) : base(owner, mailsocket) { }
        public abstract izqra GetResult();
    }
}
