/*
 * Returns the ajpdr member for "Summary" or "RecipientPath". Every other string, null included,
 * throws InvalidOperationException through the default branch.
 */
using System;

namespace gnyis
{
    internal class MessageTrackingReportTemplateTypeParser
    {
        public static ajpdr Parse(string value)
        {
            switch (value)
            {
                case "Summary":
                    return ajpdr.htljr;
                case "RecipientPath":
                    return ajpdr.ztqpp;
                default:
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'MessageTrackingReportTemplateType'.", value));
            }
        }
    }
}
