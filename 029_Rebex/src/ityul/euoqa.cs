/*
 * Accepts one vzcsx item per rbfub call and returns nothing.
 */
namespace ityul
{
    internal interface euoqa
    {
        void rbfub(vzcsx item);
    }
}
