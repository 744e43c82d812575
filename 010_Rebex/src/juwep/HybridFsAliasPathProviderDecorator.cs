using Rebex;

namespace juwep
{
    internal class HybridFsAliasPathProviderDecorator : ogxdj
    {
        /// <summary>
        /// Identificator of a decorator used in a decorator chain.
        /// </summary>
        private const string DecoratorId = "HybridFsAliasPathProviderDecorator";

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="rootPath">Logical path of a decorator.</param>
        /// <param name="context">Context of a decorator.</param>
        public HybridFsAliasPathProviderDecorator(
            eeunx rootPath, ibtdh context)
            : base(rootPath, context)
        {
        }

        /// <inheritdoc />
        public override string lczdn
        {
            get
            {
                nuqfx();

                return vlndn.qqpyb.sqgsl;
            }
        }

        /// <inheritdoc />
        protected override aqekz ffbsc(aqekz node, jegsc options)
        {
            // Alias resolution is not done here. The node, options and this decorator go to
            // corfa.lphwo, which holds the shared logic.
            return corfa.lphwo(node, options, this);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Every instance prints the same fixed id, whatever its rootPath.
            return DecoratorId;
        }
    }
}
