/*
 * Each call builds a new zdvvp from fixed "Common" name, number and version literals.
 */
using tzguv;
namespace tzguv {
    static class ComponentVersionInfo {
        public static zdvvp Create() {
            return new zdvvp(bxjku.pyvyw, "Common", 9798, "8.0.9798", ".NET 8", kkczx.cdtki);
        }
    }
}
