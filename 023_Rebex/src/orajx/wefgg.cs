/*
 * Abstract subclass of botsr whose subclasses must implement sqxax, returning a dmfjo; its
 * constructor passes owner and source straight to botsr.
 */
namespace orajx
{
    internal abstract class wefgg : botsr
    {
        public abstract dmfjo sqxax();

        public wefgg(mitly owner, sokyo source) : base(owner, source)
        {
        }
    }
}
