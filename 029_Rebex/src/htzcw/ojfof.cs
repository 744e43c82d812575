/*
 * Two-member enum: ksucy is 0 and the default, and vafep is 1.
 */
namespace htzcw
{
    internal enum ojfof
    {
        ksucy,
        vafep,
    }
}
