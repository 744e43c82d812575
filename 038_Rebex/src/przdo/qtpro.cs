/*
 * Argument checks for enumeration values. wwrrj replaces an enum's default value with a fallback.
 * The other methods throw the exception built by khwxb.sirmd when a value is outside the accepted
 * range.
 */
using System;

namespace przdo {
    internal static class qtpro {
        public static T wwrrj<T>(T value, T fallback) where T : struct {
            // Rejects non-enum type arguments at run time, because the struct constraint alone
            // admits any value type.
            if (!typeof(T).IsEnum) {
                throw new ArgumentException(bg.ck(17965), bg.ck(22062));
            }
            // An enum's default is its zero value, so zero yields fallback.
            if (value.Equals(default(T))) {
                return fallback;
            }
            return value;
        }

        public static void ffpxv(mvyls value, string name) {
            // Accepts 0 through 2 plus mvyls.mzuyg. The uint cast makes negative values fail the
            // range test too, as in the checks below.
            if ((uint)value > 2u && value != mvyls.mzuyg) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void evasu(tefis value, string name) {
            if ((uint)value > 3u) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void icqme(hxjlm value, string name) {
            if ((uint)value > 1u) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void yfbmc(knkkz value, string name) {
            if ((uint)value > 7u) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void eiotx(idlxt value, string name) {
            if ((uint)value > 2u) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void jzssn(vuavw value, string name) {
            if ((uint)value > 1u) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void lkozb(mmvbw value, string name) {
            if ((uint)value > 1u) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }

        public static void nqqye(osjxd value, string name) {
            // Accepts any combination of the three lowest bits, 0 through 7. Any higher or sign
            // bit fails.
            if (((int)value & ~7) != 0) {
                throw khwxb.sirmd(name, (object)value, bg.ck(21078));
            }
        }
    }
}
