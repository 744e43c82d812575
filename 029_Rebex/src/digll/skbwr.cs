/*
 * Holds a normalised type name plus four string arguments. Instances are built only through ayzxf
 * and read back by position through jdvps.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace digll
{
    public class skbwr
    {
        private string typeName;

        private string argument2;

        private string argument4;

        private string argument3;

        private string argument1;

        /// <summary>
        /// Private, so ayzxf's check on the type name cannot be bypassed.
        /// </summary>
        private skbwr()
        {
        }

        public static skbwr ayzxf(string type, string arg1, string arg2, string arg3, string arg4)
        {
            if (type == null)
            {
                throw new ArgumentNullException(global::et.fi(876));
            }

            skbwr result = new skbwr();
            result.argument1 = arg1;
            result.argument2 = arg2;
            result.argument3 = arg3;
            result.argument4 = arg4;
            // Invariant lowercasing makes the match case-insensitive and independent of the
            // current culture. Each of the three accepted names is stored as its own canonical
            // form.
            string text = type.ToLower(CultureInfo.InvariantCulture);
            if (text == global::et.fi(890))
            {
                result.typeName = global::et.fi(850);
                return result;
            }

            if (text == global::et.fi(893))
            {
                result.typeName = global::et.fi(853);
                return result;
            }

            if (text == global::et.fi(843))
            {
                result.typeName = global::et.fi(931);
                return result;
            }

            // Any other type throws, so the half-filled result is never returned.
            throw new ArgumentException(global::et.fi(938), global::et.fi(876));
        }

        public object jdvps(int index)
        {
            // Index 0 gives the type name and 1 to 4 give the arguments in order. Any other index
            // gives null.
            switch (index)
            {
                default:
                    return null;
                case 0:
                    return typeName;
                case 1:
                    return argument1;
                case 2:
                    return argument2;
                case 3:
                    return argument3;
                case 4:
                    return argument4;
            }
        }
    }
}
