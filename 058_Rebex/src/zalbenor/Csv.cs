namespace zalbenor
{
    using System;
    using System.Linq;
    using System.Runtime.Versioning;
    using System.Text;

    public static class Csv
    {
        // https://datatracker.ietf.org/doc/html/rfc4180
        // https://stackoverflow.com/questions/69638466/csv-convert-a-string-containing-comma-and-quote
        private static void AppendCsvField(string field, StringBuilder builder)
        {
            // Only commas and quotes trigger quoting; line breaks are written as they are.
            if (!field.Contains(',') && !field.Contains('"'))
            {
                // the string does not need quoting, use it as is and continue
                builder.Append(field);
            }
            else
            {
                // the string needs quoting, append the opening quote mark
                builder.Append('"');

                // then append the string with any quotes doubled
                foreach (var c in field)
                {
                    // A quote inside a quoted field is doubled, e.g. a"b becomes "a""b".
                    if (c == '"')
                        builder.Append('"');

                    builder.Append(c);
                }

                // finally, append the closing quote mark
                builder.Append('"');
            }
        }

        public static string FormatCsvLine(params string[] fields)
        {
            // With no fields the loop below never runs, so the trailing-comma trim would go below
            // zero.
            if (fields.Length == 0)
                return string.Empty;

            // A capacity estimate; more quoting only makes the builder grow.
            var builder = new StringBuilder(fields.Sum(x => x.Length) + fields.Length * 2); // *2 for quotes and commas

            foreach (var field in fields)
            {
                AppendCsvField(field, builder);
                builder.Append(',');
            }

            // Each field appended one comma, so exactly one trailing comma is dropped.
            --builder.Length; // remove last comma
            return builder.ToString();
        }
    }
}
