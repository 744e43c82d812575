/*
 * Exception type whose two factory methods place a given name or value between message fragments
 * from bg.ck.
 */
using System;

namespace przdo {
    internal sealed class syofb : Exception {

        public static syofb fcmdz(string name) {
            return new syofb(bg.ck(18142) + name + bg.ck(18161));
        }

        public syofb(string message) : base(message) {
        }

        internal static syofb laumo(string value) {
            return new syofb(bg.ck(18242) + value + bg.ck(18288));
        }
    }
}
