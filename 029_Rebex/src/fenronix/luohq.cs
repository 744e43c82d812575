/*
 * Extends axtob with a uiwhe property and an int property.
 */
namespace fenronix
{
    internal interface luohq : axtob
    {
        uiwhe qizvd { get; }

        int ggons { get; }
    }
}
