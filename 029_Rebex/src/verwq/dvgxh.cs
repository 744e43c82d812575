/*
 * Exposes two shared, prebuilt kpuzs instances through static getters; they differ only in their
 * first constructor argument, and the private constructor blocks instantiation.
 */
namespace verwq {

    internal class dvgxh {
        private dvgxh() {
        }

        public static kpuzs zaodv {
            get {
                return rhkyo;
            }
        }

        public static kpuzs mtyrs {
            get {
                return faosi;
            }
        }

        private static readonly kpuzs rhkyo = new kpuzs(varrl.xfcfh, gktor.wokty, true);

        private static readonly kpuzs faosi = new kpuzs(varrl.jazsw, gktor.wokty, true);
    }
}
