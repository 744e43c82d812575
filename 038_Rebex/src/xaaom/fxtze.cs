/*
 * Two-member enum: abtjc is 0 and the default, and nmrzw is 1.
 */
namespace xaaom;

internal enum fxtze
{
    abtjc = 0,

    nmrzw
}
