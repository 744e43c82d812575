/*
 * Single-method contract whose sygqm receives a cuxuu instance.
 */
namespace aymjo
{
    internal interface royzz
    {
        void sygqm(cuxuu p0);
    }
}
