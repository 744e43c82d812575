/*
 * Names six values from 0 to 7; 3 and 5 have no name.
 */
namespace siesm {
    internal enum zfkgi {
        xteqn = 0,
        ageki = 1,

        egmoq = 2,

        xapvf = 4,

        aflwo = 6,

        vchkj = 7,
    }
}
