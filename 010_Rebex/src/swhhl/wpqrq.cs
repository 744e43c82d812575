/*
 * Implements bigxr by forwarding each operation to a cvemo adapter, after rewriting every incoming
 * path relative to a fixed root. That root is captured once at construction from the adapter's
 * skkug root node, so later changes to that root do not affect mapping. Two-path operations
 * (kukky, hyluo) map source and target separately. nxfxz takes no path and is passed through
 * unchanged. All path translation goes through MapPath, which delegates to gzcap with the stored
 * root.
 */
using System;

namespace swhhl {
    internal class wpqrq : bigxr {
        private readonly cvemo adapter;
        private readonly ghgjg rootPath;

        public wpqrq(cvemo originalFsToVfsAdapter) {
            if (originalFsToVfsAdapter == null) {
                throw new ArgumentNullException("originalFsToVfsAdapter");
            }
            adapter = originalFsToVfsAdapter;
            // This cast chain requires skkug to be an srpsr whose burqk() result is an ntvjs.
            // Otherwise construction throws.
            rootPath = ((ntvjs)((srpsr)adapter.skkug).burqk()).cysun;
        }

        public qlsju vhhse(string path, string mask) {
            string mappedPath = MapPath(path);
            return adapter.vhhse(mappedPath, mask);
        }

        public gmyjy hjdqz(string path, cthok mode, prmbk access) {
            string mappedPath = MapPath(path);
            return adapter.hjdqz(mappedPath, mode, access);
        }

        public void lpmjw(string path) {
            string mappedPath = MapPath(path);
            adapter.lpmjw(mappedPath);
        }

        public void fromk(string path) {
            string mappedPath = MapPath(path);
            adapter.fromk(mappedPath);
        }

        public void ywejc(string path) {
            string mappedPath = MapPath(path);
            adapter.ywejc(mappedPath);
        }

        public nlsqz epayc(string path) {
            string mappedPath = MapPath(path);
            return adapter.epayc(mappedPath);
        }

        public void kifjl(string path, nlsqz item) {
            string mappedPath = MapPath(path);
            adapter.kifjl(mappedPath, item);
        }

        public void kukky(string sourcePath, string targetPath) {
            string mappedPath = MapPath(sourcePath);
            string mappedTargetPath = MapPath(targetPath);
            adapter.kukky(mappedPath, mappedTargetPath);
        }

        public void hyluo(string sourcePath, string targetPath) {
            string mappedPath = MapPath(sourcePath);
            string mappedTargetPath = MapPath(targetPath);
            adapter.hyluo(mappedPath, mappedTargetPath);
        }

        public xldal nxfxz() {
            return adapter.nxfxz();
        }

        private string MapPath(string path) {
            return path.gzcap(rootPath);
        }
    }
}
