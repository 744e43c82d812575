/*
 * Contract with one generic method, ubxvb, turning any TA value into a string.
 */
namespace aymjo
{
    internal interface axwzy
    {
        string ubxvb<TA>(TA value);
    }
}
