/*
 * Adds two certificate validation option values, single bits 16 and 17 (0x10000 and 0x20000),
 * which combine with other ValidationOptions flags by bitwise OR.
 */
using Rebex.Security.Certificates;

namespace idwzl {
    internal static class CustomValidationOptions {
        public const ValidationOptions Option1 = (ValidationOptions)0x10000;
        public const ValidationOptions Option2 = (ValidationOptions)0x20000;
    }
}
