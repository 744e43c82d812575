/*
 * Declares an interface that exposes one read-only jjvps property, diofg, to callers.
 */
namespace dudog {
    internal interface xgnsl {

        jjvps diofg { get; }
    }
}
