/*
 * Abstract qgsdr subclass whose qantn override returns whatever each subclass exposes as yybbf.
 */
using hpeju;

namespace hpeju
{
    internal abstract class gwbjw : qgsdr
    {
        public abstract fvqnx yybbf { get; }

        /// <summary>
        /// Forwards type and owner unchanged to the qgsdr constructor.
        /// </summary>
        public gwbjw(hnxsl type, cegqx owner)
            : base(type, owner)
        {
        }
        public override fvqnx qantn()
        {
            return this.yybbf;
        }
    }
}
