/*
 * Answers whether an ivocd extension value may appear in a given rimho message type, using a fixed
 * table built once in the static constructor. vuewe does the check, and uujyz runs the same check
 * with the message type taken from a vimmz header's kcpnm. An extension value that is not a
 * defined ivocd member always passes. A defined one passes only if it is listed for that message
 * type.
 */
using System.Collections.Generic;

namespace niwbg
{
    internal class cgkvi
    {
        /// <summary>
        /// Shared by every instance. Keys are message types and values are the extension values
        /// allowed for each. A message type with an empty list accepts only undefined extension
        /// values.
        /// </summary>
        private static readonly Dictionary<rimho, List<ivocd>> jacls;

        static cgkvi()
        {
            // Only ten message types are keyed, so any other rimho value is absent from the table.
            // The order inside each list has no effect, because the lists are only searched with
            // Contains.
            jacls = new Dictionary<rimho, List<ivocd>>
            {
                {
                    (rimho)(byte)1,
                    new List<ivocd>
                    {
                        (ivocd)(ushort)0,
                        (ivocd)(ushort)1,
                        (ivocd)(ushort)5,
                        (ivocd)(ushort)10,
                        (ivocd)(ushort)13,
                        (ivocd)(ushort)14,
                        (ivocd)(ushort)15,
                        (ivocd)(ushort)16,
                        (ivocd)(ushort)18,
                        (ivocd)(ushort)19,
                        (ivocd)(ushort)20,
                        (ivocd)(ushort)21,
                        (ivocd)(ushort)51,
                        (ivocd)(ushort)41,
                        (ivocd)(ushort)45,
                        (ivocd)(ushort)42,
                        (ivocd)(ushort)44,
                        (ivocd)(ushort)43,
                        (ivocd)(ushort)47,
                        (ivocd)(ushort)49,
                        (ivocd)(ushort)50
                    }
                },
                {
                    (rimho)(byte)2,
                    new List<ivocd>
                    {
                        (ivocd)(ushort)51,
                        (ivocd)(ushort)41,
                        (ivocd)(ushort)43,
                        (ivocd)(ushort)44,
                        (ivocd)(ushort)16
                    }
                },
                {
                    (rimho)(byte)8,
                    new List<ivocd>
                    {
                        (ivocd)(ushort)0,
                        (ivocd)(ushort)1,
                        (ivocd)(ushort)10,
                        (ivocd)(ushort)14,
                        (ivocd)(ushort)15,
                        (ivocd)(ushort)16,
                        (ivocd)(ushort)19,
                        (ivocd)(ushort)20,
                        (ivocd)(ushort)42
                    }
                },
                {
                    (rimho)(byte)13,
                    new List<ivocd>
                    {
                        (ivocd)(ushort)5,
                        (ivocd)(ushort)13,
                        (ivocd)(ushort)18,
                        (ivocd)(ushort)47,
                        (ivocd)(ushort)48,
                        (ivocd)(ushort)50
                    }
                },
                {
                    (rimho)(byte)11,
                    new List<ivocd>
                    {
                        (ivocd)(ushort)5,
                        (ivocd)(ushort)18
                    }
                },
                {
                    (rimho)(byte)15,
                    new List<ivocd>
                    {
                    }
                },
                {
                    (rimho)(byte)20,
                    new List<ivocd>
                    {
                    }
                },
                {
                    (rimho)(byte)5,
                    new List<ivocd>
                    {
                    }
                },
                {
                    (rimho)(byte)4,
                    new List<ivocd>
                    {
                        (ivocd)(ushort)42
                    }
                },
                {
                    (rimho)(byte)24,
                    new List<ivocd>
                    {
                    }
                },
            };
        }

        public bool vuewe(rimho messageType, ivocd extensionType)
        {
            // The undefined check runs first and short-circuits, so an unknown extension returns
            // true even for a message type missing from the table. Otherwise the indexer throws
            // KeyNotFoundException for a missing type. Example: type 11 with extension 5 gives
            // true, while type 11 with 42 gives false when 42 is a defined ivocd member.
            return ristr(extensionType) || jacls[messageType].Contains(extensionType);
        }

        private static bool ristr(ivocd extensionType)
        {
            // Enum.IsDefined is true only for values that ivocd declares, so numeric values
            // outside the declaration count as unknown here.
            return !System.Enum.IsDefined(typeof(ivocd), extensionType);
        }

        /// <summary>
        /// Delegates to vuewe, so the same table lookup and the same exception apply.
        /// </summary>
        public bool uujyz(vimmz header, ivocd extensionType)
        {
            return vuewe(header.kcpnm, extensionType);
        }
    }
}
