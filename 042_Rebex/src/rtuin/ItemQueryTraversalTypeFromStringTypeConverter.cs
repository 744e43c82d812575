using System;

namespace rtuin
{
    /// <summary>
    /// Converter from string to ItemQueryTraversalType.
    /// </summary>
    internal class ItemQueryTraversalTypeFromStringTypeConverter
    {

        /// <summary>
        /// Converts the given string to the matching value of ItemQueryTraversalType.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        /// <returns>A ItemQueryTraversalType value.</returns>
        public static axdsl FromString(string value)
        {
            // This converter has no "Deep" case, so "Deep" is rejected here although the folder
            // converter accepts it. Matching is exact.
            switch(value)
            {
                case "Shallow":
                    return axdsl.jpjew;

                case "SoftDeleted":
                    return axdsl.tcflk;

                case "Associated":
                    return axdsl.tnabz;
            }

            // Null, empty or unlisted text always ends here.
            throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'ItemQueryTraversalType'.", value));
        }
    }
}
