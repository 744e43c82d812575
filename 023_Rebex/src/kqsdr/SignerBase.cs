/*
 * Abstract signer: subclasses implement Sign, and the constructor passes both arguments unchanged
 * to the base class.
 */
using Rebex.Security.Cryptography;

namespace kqsdr
{
    internal abstract class SignerBase : gsqsk
    {
        public abstract ygcrx Sign();

        public SignerBase(rgzqf source, gajui parameters) : base(source, parameters)
        {
        }
    }
}
