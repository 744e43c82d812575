/*
 * Enum with sparse explicit values from 2 to 267; any other integer, including its default 0, can
 * be cast to it but has no name.
 */
namespace huxpi
{
    internal enum jzxxw
    {
        erkad = 2,
        hzzlg = 3,
        uevdb = 5,
        udxdd = 6,
        cyuav = 18,
        pkjrp = 25,
        kfzah = 29,
        aqsia = 30,
        sxyxj = 32,
        rcnzm = 39,
        vyanq = 80,
        eweed = 87,
        gjgwy = 110,
        bbonp = 112,
        vchca = 123,
        yrsrw = 145,
        vtmfl = 183,
        pnnez = 206,
        xgenr = 267,
    }
}
