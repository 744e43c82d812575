/*
 * Abstract psqha subclass whose derived types must each build a wrjeb through CreateResult.
 */
namespace tvgfa
{
    internal abstract class ProducingElementBase : psqha
    {
        public abstract wrjeb CreateResult();

        public ProducingElementBase(avgrf owner, wehgx context) : base(owner, context)
        {
        }
    }
}
