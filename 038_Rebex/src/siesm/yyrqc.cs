/*
 * Names seven integer values from 0 to 15; 2 and 7–14 have none.
 */
namespace siesm {
    internal enum yyrqc {
        xjoky = 0,
        rbekv = 1,
        ealfy = 3,
        prvbx = 4,
        emgig = 5,
        ztian = 6,
        molcu = 15,
    }
}
