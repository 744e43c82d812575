/*
 * Defines an exception type that forwards its message and inner exception to its sdrht base. It
 * also defines a decorator that hands its inner kgzyq and ytdvd context to its kslwv base, and
 * passes node handling to iipiv.tfzbt with itself as the last argument.
 */
using System;

namespace qkgxu
{
    internal class HybridFsException : sdrht
    {
        public HybridFsException()
            : base()
        {
        }

        public HybridFsException(string message)
            : base(message)
        {
        }

        public HybridFsException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class HybridFsAliasPathProviderDecorator : kslwv
    {
        private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

        public HybridFsAliasPathProviderDecorator(kgzyq inner, ytdvd context)
            : base(inner, context)
        {
        }

        public override string bshyu
        {
            get
            {
                // arqhe runs before the value is read, so whatever it does happens before every
                // read of bshyu.
                arqhe();
                return qgnjn.ytnba.kikia;
            }
        }

        protected override dveot zhksv(dveot node, oqqju options)
        {
            // The third argument is this decorator, not the inner kgzyq.
            return iipiv.tfzbt(node, options, this);
        }

        public override string ToString()
        {
            // Returns the fixed name and uses nothing from the inner object or the context.
            return DecoratorName;
        }
    }
}
