/*
 * Declares three int values, -1, 1 and 2; zero is not a member, so default(wkqbf) has no name.
 */
namespace dudog { 


    internal enum wkqbf : int {
        fwmqg = -1,
        hjqzf = 1,
        gdufo = 2,
    }
}
