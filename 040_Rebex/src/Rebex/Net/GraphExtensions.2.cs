/*
 * Builds error message text from an idmgx value, falling back to a given text, plus two string
 * helpers used for it.
 */
using rpolm;
using System;

namespace Rebex.Net
{
    internal static partial class GraphExtensions
    {
        internal static string ToErrorMessage(this idmgx error, string defaultSuffix)
        {
            if (error == null || (vkbfw.dzxtp(error.vlmrn) && vkbfw.dzxtp(error.vaiwi)))
            {
                return defaultSuffix.EnsureSuffix(".");
            }

            // Example: vlmrn "Code" with vaiwi "Failed" gives "Code - Failed."; when vaiwi matches
            // vkbfw.dzxtp it gives "Code.".
            if (vkbfw.dzxtp(error.vaiwi))
            {
                return vkbfw.ypfap("{0}.", error.vlmrn.OrDefault("UnspecifiedError"));
            }

            return vkbfw.ecdeg("{0} - {1}", error.vlmrn.OrDefault("UnspecifiedError"), error.vaiwi.EnsureSuffix("."));
        }

        public static string EnsureSuffix(this string value, string suffix)
        {
            // A null value yields just the suffix; the end check is ordinal.
            if (value == null)
            {
                return suffix;
            }

            if (!value.EndsWith(suffix, StringComparison.Ordinal))
            {
                return value + suffix;
            }

            return value;
        }

        public static string OrDefault(this string value, string defaultValue)
        {
            if (vkbfw.dzxtp(value))
            {
                return defaultValue;
            }

            return value;
        }
    }
}
