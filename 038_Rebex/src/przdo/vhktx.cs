/*
 * Write-only adapter that lets a yygcf be placed in a child list. xshbp writes the content as its
 * only child, while every reading method throws NotSupportedException, so it cannot serve as a
 * parse target.
 */
using System;
using System.Security.Cryptography;

namespace przdo {
    internal class vhktx : xhzls {
        private readonly yygcf content;
        public vhktx(yygcf value) {
            content = value;
        }
        void xhzls.egoam(ydwri type, bool constructed, int index) {
            throw new System.NotSupportedException();
        }
        xhzls xhzls.rledk(ydwri type, bool constructed, int index) {
            throw new System.NotSupportedException();
        }
        void xhzls.vszwr(byte[] buffer, int offset, int count) {
            throw new System.NotSupportedException();
        }
        void xhzls.qqtyr() {
            throw new System.NotSupportedException();
        }
        void xhzls.xshbp(qiytt writer) {
            writer.upmga(new xhzls[] {
                content});
        }
    }
}
