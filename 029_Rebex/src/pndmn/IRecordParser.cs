/*
 * Parses bytes into pndmn.jomnd items, given previous, reader and options arguments.
 */
namespace pndmn {
    internal interface IRecordParser {
        pndmn.ddykj<pndmn.jomnd> Parse(pndmn.atwaw<byte> data,pndmn.etdyi<pndmn.hcwbt>previous,pndmn.etdyi<pndmn.ggvpk> reader,pndmn.vllxy options);
    }
}
