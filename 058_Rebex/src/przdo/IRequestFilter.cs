/*
 * Decides for each pyxrq request whether it is allowed.
 */
namespace przdo;

public interface IRequestFilter {
    bool IsAllowed(pyxrq request);
}
