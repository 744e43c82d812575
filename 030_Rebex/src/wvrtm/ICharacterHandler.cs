/*
 * A contract for receiving one character code plus four integer parameters.
 */
namespace wvrtm {
    internal interface ICharacterHandler {
        void HandleCharacter(int c, int p1, int p2, int p3, int p4);
    }
}
