/*
 * A list of rzues items: each child met while reading creates a new rzues and appends it to chbin.
 */
using System.Security.Cryptography;

namespace przdo {
    internal class imlve : uoenu<rzues>, xhzls {
        internal imlve() : base(ydwri.ghauf) {
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            rzues item = new rzues();
            chbin.Add(item);
            return item;
        }
    }
}
