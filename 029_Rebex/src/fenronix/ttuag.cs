/*
 * Extends axtob with a wciov property, an hgtyb<int> and three operations.
 */
namespace fenronix
{
    internal interface ttuag : axtob
    {
        wciov yuhqf { get; }

        hgtyb<int> gkhev { get; }

        exdps vdnrs();

        void fpgwz();

        hnlvr wghlb();
    }
}
