/*
 * A five-field record built only through majpv. The given type must match one of three names in
 * any letter case and is stored as a fixed type name. idxvu reads the fields by position.
 */
using System;
using System.Globalization;

namespace kkyzm
{

    public class xeafv
    {
        private string typeName;
        private string value2;
        private string value4;
        private string value3;
        private string value1;
        private xeafv()
        {
        }
        /// <summary>
        /// A null type throws ArgumentNullException. Any other unmatched type throws
        /// ArgumentException. The four values are stored without checks and may be null.
        /// </summary>
        public static xeafv majpv(string type, string first, string second, string third, string fourth)
        {
            checked
            {
                if (type == null)
                {
                    throw new ArgumentNullException(go.hd(551));
                }
                xeafv result = new xeafv
                {
                    value1 = first,
                    value2 = second,
                    value3 = third,
                    value4 = fourth
                };
                // Lowercasing with the invariant culture makes the match independent of case and
                // of the current culture.
                string lower = type.ToLower(CultureInfo.InvariantCulture);
                if (lower == go.hd(557))
                {
                    result.typeName = go.hd(517);
                }
                else if (lower == go.hd(552))
                {
                    result.typeName = go.hd(512);
                }
                else
                {
                    if (!(lower == go.hd(574)))
                    {
                        throw new ArgumentException(go.hd(541), go.hd(551));
                    }
                    result.typeName = go.hd(534);
                }
                return result;
            }
        }
        /// <summary>
        /// Index 0 gives the type name and 1 through 4 give the values in the order passed to
        /// majpv. Any other index returns null instead of throwing.
        /// </summary>
        public object idxvu(int index)
        {
            checked
            {
                object result;
                switch (index)
                {
                    case 0:
                        {
                            result = this.typeName;
                            break;
                        }
                    case 1:
                        {
                            result = this.value1;
                            break;
                        }
                    case 2:
                        {
                            result = this.value2;
                            break;
                        }
                    case 3:
                        {
                            result = this.value3;
                            break;
                        }
                    case 4:
                        {
                            result = this.value4;
                            break;
                        }
                    default:
                        result = null;
                        break;
                }
                return result;
            }
        }
    }
}
