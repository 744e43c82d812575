/*
 * Builds a new vpubd from fixed arguments on every call to nnsbt.
 */
using vpubd = przdo.yanmq;
using fyqtc = przdo.uotis;
using ywweq = przdo.gmpnf;
namespace lagni {
    static class wrblj {
        public static vpubd nnsbt() { return new vpubd((fyqtc)65536, "Time", 9820, "8.0.9820", ".NET Framework 4.0-4.8", (ywweq)1); }
    }
}
