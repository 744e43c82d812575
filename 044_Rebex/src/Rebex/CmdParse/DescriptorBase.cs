/*
 * Base for descriptors, recording the options type they belong to and rejecting null.
 */
using System;

namespace Rebex.CmdParse
{
    public abstract class DescriptorBase
    {
        protected DescriptorBase(Type type)
        {
            Type = type ?? throw new ArgumentNullException(nameof(type));
        }

        public Type Type { get; }
    }
}
