/*
 * Abstract test on an SshPublicKey; subclasses decide what true means.
 */
using System;
using Rebex.Net;
namespace kjxap
{
    internal abstract class oblnz
    {
        public abstract System.Boolean vofdo(SshPublicKey key);
    }
}
