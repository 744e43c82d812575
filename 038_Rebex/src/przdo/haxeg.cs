using Rebex;
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace przdo {
    internal static class haxeg {
        public static int rjmay(string curveName) {
            int bits = jhege.ehmjb(curveName);
            if (bits == 0) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(60355) + curveName + bg.ck(31974));
            }
            // Rounds the curve size in bits up to whole bytes, e.g. 521 bits gives 66 bytes and
            // 256 bits gives 32.
            return (bits + 7) / 8;
        }
        public static gxlhl kjesw(byte[] encodedPoint) {
            int length = wpbvn(encodedPoint);
            byte[] x = new byte[length];
            byte[] y = new byte[length];
            System.Array.Copy(encodedPoint, 1, x, 0, length);
            System.Array.Copy(encodedPoint, 1 + length, y, 0, length);
            gxlhl key = default(gxlhl);
            key.jgdgs = x;
            key.mmgzf = y;
            return key;
        }
        public static System.Security.Cryptography.ECCurve hnhbx(string curveName) {
            // The platform flag picks between friendly curve names and OID strings; the name must
            // be mapped the same way in tswid so that keys round-trip.
            if (xrpcj.eypsd) {
                curveName = jhege.pqrxn(curveName);
            }
            else {
                curveName = jhege.vvhuf(curveName);
            }
            if (curveName == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(60407));
            }
            if (!xrpcj.eypsd) {
                return System.Security.Cryptography.ECCurve.CreateFromOid(new System.Security.Cryptography.Oid(curveName));
            }
            return System.Security.Cryptography.ECCurve.CreateFromFriendlyName(curveName);
        }
        public static System.Security.Cryptography.ECParameters desyb(gxlhl key) {
            System.Security.Cryptography.ECCurve curve = hnhbx(key.wctgt);
            System.Security.Cryptography.ECPoint point = default(System.Security.Cryptography.ECPoint);
            point.X = key.jgdgs;
            point.Y = key.mmgzf;
            System.Security.Cryptography.ECParameters parameters = default(System.Security.Cryptography.ECParameters);
            parameters.Curve = curve;
            parameters.D = key.roaaf;
            parameters.Q = point;
            return parameters;
        }
        public static gxlhl tswid(System.Security.Cryptography.ECParameters parameters) {
            string name;
            if (xrpcj.eypsd) {
                name = parameters.Curve.Oid.FriendlyName;
            }
            else {
                name = parameters.Curve.Oid.Value;
            }
            string curveName = jhege.pqrxn(name);
            if (curveName == null) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(60355) + name + bg.ck(31974));
            }
            gxlhl key = default(gxlhl);
            key.wctgt = curveName;
            key.roaaf = parameters.D;
            key.jgdgs = parameters.Q.X;
            key.mmgzf = parameters.Q.Y;
            return key;
        }
        public static System.Security.Cryptography.ECParameters xatba() {
            System.Security.Cryptography.ECParameters parameters = default(System.Security.Cryptography.ECParameters);
            parameters.Curve = hnhbx(bg.ck(7608));
            parameters.Q.X = new byte[]{68, 37, 171, 161, 120, 197, 110, 46, 134, 29, 162, 225, 108, 146, 193, 75, 1, 52, 211, 96, 15, 55, 244, 126, 64, 206, 70, 92, 68, 171, 239, 22};
            parameters.Q.Y = new byte[]{159, 45, 166, 253, 29, 137, 53, 101, 37, 165, 54, 116, 86, 129, 164, 246, 225, 21, 221, 246, 135, 25, 201, 144, 185, 246, 113, 190, 130, 48, 62, 191};
            return parameters;
        }
        public static byte[] poabb(gxlhl key, string curveName) {
            int length = rjmay(curveName);
            // A missing coordinate means no point is available, and null is returned instead of
            // throwing.
            if (key.jgdgs == null || key.mmgzf == null) {
                return null;
            }
            // Coordinates must already be padded to the curve's byte length. Shorter values are
            // rejected, not left-padded.
            if (key.jgdgs.Length != length || key.mmgzf.Length != length) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(60049));
            }
            byte[] encoded = new byte[1 + length * 2];
            encoded[0] = 4;
            key.jgdgs.CopyTo(encoded, 1);
            key.mmgzf.CopyTo(encoded, 1 + length);
            return encoded;
        }
        public static int wpbvn(byte[] encodedPoint) {
            if (encodedPoint.Length == 0) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(60158));
            }
            int length = encodedPoint.Length / 2;
            // An uncompressed point is the byte 4 followed by X and Y of equal length. A length of
            // 65 gives 32-byte coordinates, and any even total length is rejected.
            if (encodedPoint[0] != 4 || length * 2 + 1 != encodedPoint.Length) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(60049));
            }
            return length;
        }
    }
}
