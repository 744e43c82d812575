/*
 * Adds two ValidationOptions values by cast; 65536 and 131072 are single bits 16 and 17, so they
 * can be OR-combined.
 */
namespace swhhl {
    internal static class ExtraValidationOptions {
        public const Rebex.Security.Certificates.ValidationOptions ExtraOption1 = (Rebex.Security.Certificates.ValidationOptions)65536;
        public const Rebex.Security.Certificates.ValidationOptions ExtraOption2 = (Rebex.Security.Certificates.ValidationOptions)131072;
    }
}
