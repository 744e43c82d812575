/*
 * Describes an attribute type, with its oid, name, aliases and default value type, and turns text
 * values into encoded gtkmn objects. A static table of 39 known types feeds two lookups: byOid,
 * keyed by oid, and byName, keyed by each lowercased name and alias. seqml and gxnfn find a type,
 * and yactj then encodes a value for it. yactj returns either raw bytes after a leading '#' or a
 * string whose type ParseValue picks while it unescapes the text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Rebex.Security.Cryptography;

namespace krqyc
{
    internal class penmn
    {
        /// <summary>
        /// Working type of the ParseValue call in progress; it lives on the instance and is only
        /// meaningful during that call.
        /// </summary>
        private qnuru currentType;

        private const string OidPrefix = "OID.";

        private string oid;

        private string name;

        private qnuru defaultType;

        private string[] aliases;

        /// <summary>
        /// Each entry gives an oid and a name, some also an alias or the xzrvn default type; the
        /// others default to tmoko.
        /// </summary>
        private static penmn[] knownTypes = new penmn[39]
        {
            new penmn(aw.bq(4042), aw.bq(4033)),
            new penmn(aw.bq(4048), aw.bq(3880)),
            new penmn(aw.bq(2687), aw.bq(3878)),
            new penmn(aw.bq(3875), aw.bq(3848), qnuru.xzrvn),
            new penmn(aw.bq(3845), aw.bq(3868)),
            new penmn(aw.bq(3856), aw.bq(3943)),
            new penmn(aw.bq(3954), aw.bq(3913)),
            new penmn(aw.bq(3933), aw.bq(3924)),
            new penmn(aw.bq(3771), aw.bq(3762)),
            new penmn(aw.bq(3742), aw.bq(3733), new string[1]
            {
            aw.bq(3731)
            }),
            new penmn(aw.bq(3817), aw.bq(3808)),
            new penmn(aw.bq(3824), aw.bq(3783), new string[1]
            {
            aw.bq(3781)
            }),
            new penmn(aw.bq(3804), aw.bq(3795)),
            new penmn(aw.bq(3643), aw.bq(3635)),
            new penmn(aw.bq(3633), aw.bq(3592)),
            new penmn(aw.bq(3587), aw.bq(3610)),
            new penmn(aw.bq(3608), aw.bq(3695)),
            new penmn(aw.bq(3692), aw.bq(3683)),
            new penmn(aw.bq(3656), aw.bq(3679)),
            new penmn(aw.bq(3665), aw.bq(3496)),
            new penmn(aw.bq(3517), aw.bq(3508), new string[1]
            {
            aw.bq(3470)
            }),
            new penmn(aw.bq(3456), aw.bq(3479)),
            new penmn(aw.bq(3583), aw.bq(3574)),
            new penmn(aw.bq(3524), aw.bq(3547)),
            new penmn(aw.bq(3374), aw.bq(3365)),
            new penmn(aw.bq(3385), aw.bq(3376)),
            new penmn(aw.bq(3336), aw.bq(3328)),
            new penmn(aw.bq(3347), aw.bq(3435)),
            new penmn(aw.bq(3432), aw.bq(3424), new string[1]
            {
            aw.bq(3454)
            }),
            new penmn(aw.bq(3451), aw.bq(3443)),
            new penmn(aw.bq(3404), aw.bq(3395), new string[1]
            {
            aw.bq(3421)
            }),
            new penmn(aw.bq(3245), aw.bq(3236)),
            new penmn(aw.bq(3210), aw.bq(3201)),
            new penmn(aw.bq(3221), aw.bq(3308), new string[1]
            {
            aw.bq(3306)
            }),
            new penmn(aw.bq(3300), aw.bq(3274)),
            new penmn(aw.bq(3270), aw.bq(3293)),
            new penmn(aw.bq(3280), aw.bq(3111)),
            new penmn(aw.bq(3130), aw.bq(3121), new string[1]
            {
            aw.bq(3078)
            }),
            new penmn(aw.bq(2679), aw.bq(3098), qnuru.xzrvn)
        };

        private static Dictionary<string, penmn> byOid = new Dictionary<string, penmn>();

        private static Dictionary<string, penmn> byName = new Dictionary<string, penmn>();

        public string wuiyl
        {
            get
            {
                return oid;
            }
            private set
            {
                oid = value;
            }
        }

        public string zqvfi
        {
            get
            {
                return name;
            }
            private set
            {
                name = value;
            }
        }

        /// <summary>
        /// Publicly settable; known entries are shared through both lookups, so a change here
        /// affects every later lookup of that type.
        /// </summary>
        public qnuru vdsgb
        {
            get
            {
                return defaultType;
            }
            set
            {
                defaultType = value;
            }
        }

        public string[] xbauk
        {
            get
            {
                return aliases;
            }
            private set
            {
                aliases = value;
            }
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate oid, or on a duplicate name or alias after
        /// invariant lowercasing, which would make the type initializer fail. byOid is filled
        /// completely before any name is added.
        /// </summary>
        static penmn()
        {
            penmn[] array = knownTypes;
            foreach (penmn type in array)
            {
                byOid.Add(type.wuiyl, type);
            }
            foreach (penmn type in array)
            {
                byName.Add(type.zqvfi.ToLower(CultureInfo.InvariantCulture), type);
                string[] typeAliases = type.xbauk;
                foreach (string alias in typeAliases)
                {
                    byName.Add(alias.ToLower(CultureInfo.InvariantCulture), type);
                }
            }
        }

        /// <summary>
        /// Accepts a value with or without the prefix aw.bq(4081), searched case-insensitively.
        /// Without the prefix, the prefix is added to form the name and the value itself is the
        /// key. With it, the whole text is the name and the prefix's length is cut from the start
        /// to form the key. The key must match byOid exactly; an unknown key yields a new penmn
        /// with that oid and type tmoko.
        /// </summary>
        public static penmn seqml(string value)
        {
            string typeName;
            if (value.IndexOf(aw.bq(4081), StringComparison.OrdinalIgnoreCase) < 0)
            {
                typeName = aw.bq(4081) + value;
            }
            else
            {
                typeName = value;
                value = value.Substring(aw.bq(4081).Length);
            }
            if (byOid.ContainsKey(value))
            {
                return byOid[value];
            }
            return new penmn(value, typeName);
        }

        /// <summary>
        /// Case-insensitive, because the input is lowercased the same way as the keys; an unknown
        /// name throws xbcac with the name in its message.
        /// </summary>
        public static penmn gxnfn(string typeName)
        {
            if (byName.TryGetValue(typeName.ToLower(CultureInfo.InvariantCulture), out var value))
            {
                return value;
            }
            throw new xbcac(atjhu.crfig(aw.bq(3096), typeName));
        }

        public penmn(string oid, string name, params string[] aliases)
            : this(oid, name, qnuru.tmoko, aliases)
        {
        }

        public penmn(string oid, string name, qnuru type, params string[] aliases)
        {
            wuiyl = oid;
            zqvfi = name;
            vdsgb = type;
            // Null aliases become an empty array, so the static constructor can loop over every
            // entry.
            xbauk = aliases ?? new string[0];
        }

        /// <summary>
        /// Empty input throws. A leading '#' means the rest is turned into bytes by atjhu.yvhze and
        /// returned as eslzh, and a lone '#' is rejected. Any other text goes through ParseValue,
        /// and its unescaped result is encoded by the chosen type.
        /// </summary>
        public gtkmn yactj(string value)
        {
            if (value.Length == 0)
            {
                throw new xbcac(aw.bq(3154));
            }
            if (value[0] == '#')
            {
                if (value.Length == 1)
                {
                    throw new xbcac(aw.bq(1009));
                }
                byte[] bytes = atjhu.yvhze(value.Substring(1));
                return new eslzh(bytes);
            }
            StringBuilder stringBuilder = new StringBuilder();
            qnuru type = ParseValue(value, stringBuilder);
            // Only the tbveh type is encoded as big-endian UTF-16; the jsjfk type keeps each char
            // as one byte; every other type is encoded as UTF-8.
            Encoding encoding = type == qnuru.tbveh ? Encoding.BigEndianUnicode
                : type == qnuru.jsjfk ? Encoding.Latin1 : Encoding.UTF8;
            byte[] bytes2 = encoding.GetBytes(stringBuilder.ToString());
            return new qaxvu(type, bytes2);
        }

        private qnuru ParseValue(string value, StringBuilder builder)
        {
            // Surrounding double quotes are removed before scanning, and the type starts from this
            // entry's default.
            if (value[0] == '"' && value[value.Length - 1] == '"')
            {
                value = value.Substring(1, value.Length - 2);
            }
            currentType = vdsgb;
            for (int i = 0; i < value.Length; i++)
            {
                // Any character at or above U+007F forces tbveh.
                if (value[i] >= '\u007f')
                {
                    SetType(qnuru.tbveh);
                    builder.Append(value[i]);
                    continue;
                }
                if (value[i] == '\\')
                {
                    if (i + 1 >= value.Length)
                    {
                        throw new xbcac(aw.bq(769));
                    }
                    // A backslash before one of the listed characters yields that character
                    // itself. Otherwise the next two characters go through atjhu.yvhze, the first
                    // resulting byte is appended as one char, and the type becomes jsjfk. Each
                    // form needs enough characters left, or xbcac is thrown.
                    switch (value[i + 1])
                    {
                        case ' ':
                        case '"':
                        case '#':
                        case '+':
                        case ',':
                        case ';':
                        case '<':
                        case '=':
                        case '>':
                        case '\\':
                            builder.Append(value[++i]);
                            continue;
                        default:
                            if (i + 2 >= value.Length)
                            {
                                throw new xbcac(aw.bq(679));
                            }
                            SetType(qnuru.jsjfk);
                            builder.Append((char)atjhu.yvhze(value.Substring(i + 1, 2))[0]);
                            // Together with the loop increment, this steps past the backslash and
                            // both consumed characters.
                            i += 2;
                            continue;
                    }
                }
                // An inner double quote is dropped, and the character after it is appended as is.
                if (value[i] == '"')
                {
                    builder.Append(value[++i]);
                    continue;
                }
                // '_' and '&' force tbveh; any other character outside ASCII letters, digits and
                // the dcovs set gives xzrvn. Example: "ab" keeps the default, "a*b" gives xzrvn
                // and "a_b" gives tbveh.
                if (dvxki(value[i]))
                {
                    SetType(qnuru.tbveh);
                }
                else if (!IsLetter(value[i]) && !IsDigit(value[i]) && !dcovs(value[i]))
                {
                    SetType(qnuru.xzrvn);
                }
                builder.Append(value[i]);
            }
            return currentType;
        }

        /// <summary>
        /// Only ASCII letters count; characters from U+007F up never reach here from ParseValue.
        /// </summary>
        private static bool IsLetter(char c)
        {
            if ('a' <= c && c <= 'z')
            {
                return true;
            }
            if ('A' <= c)
            {
                return c <= 'Z';
            }
            return false;
        }

        private static bool IsDigit(char c)
        {
            if ('0' <= c)
            {
                return c <= '9';
            }
            return false;
        }

        /// <summary>
        /// Accepts space, apostrophe, parentheses, plus, comma, hyphen, period, slash and colon;
        /// above ':' only '=' and '?' qualify.
        /// </summary>
        public static bool dcovs(char c)
        {
            if (c > ':')
            {
                return c == '=' || c == '?';
            }
            switch (c)
            {
                case ' ':
                case '\'':
                case '(':
                case ')':
                case '+':
                case ',':
                case '-':
                case '.':
                case '/':
                case ':':
                    return true;
                default:
                    return false;
            }
        }

        public static bool dvxki(char c)
        {
            if (c != '_' && c != '&')
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Once tbveh is set, later calls are ignored; otherwise the last call wins, so "a*"
        /// followed by a hex-style escape ends as jsjfk, not xzrvn.
        /// </summary>
        private void SetType(qnuru type)
        {
            if (currentType == qnuru.tbveh)
            {
                return;
            }
            currentType = type;
        }
    }
}
