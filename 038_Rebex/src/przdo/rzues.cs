/*
 * A list of knhiv entries built under ydwri.pundl: each child read appends a fresh knhiv to chbin.
 */
using System.Security.Cryptography;

namespace przdo {
    internal class rzues : uoenu<knhiv>, xhzls {
        internal rzues() : base(ydwri.pundl) {
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            knhiv item = new knhiv();
            chbin.Add(item);
            return item;
        }
    }
}
