using System;

namespace mytju
{
    /// <summary>
    /// Stands for an extension that cannot be converted; its converter always throws.
    /// </summary>
    internal struct ujsoa
    {
        /// <summary>
        /// Gets <see cref="Func{T, TResult}"/> that converts <see cref="uzjjj"/> to <see cref="ujsoa"/>.
        /// </summary>
        public static Func<uzjjj, ujsoa> hoilk
        {
            get { return converter; }
        }

        /// <summary>
        /// Constant message for cast from <see cref="uzjjj"/> to <see cref="ujsoa"/>.
        /// </summary>
        private const string UnknownExtensionMessage = "Could not create typed unknown extension {0}.";

        /// <summary>
        /// Implements cast from <see cref="uzjjj"/> to <see cref="ujsoa"/>.
        /// </summary>
        /// <param name="unknownExtension">The <see cref="uzjjj"/> object to convert.</param>
        /// <returns>Converted <see cref="ujsoa"/> object.</returns>
        /// <exception cref="InvalidOperationException"> thrown if the conversion is not valid.</exception>
        private static ujsoa ConvertFrom(uzjjj unknownExtension)
        {
            // Every conversion request fails, whatever extension is passed in.
            throw new InvalidOperationException("Unable to convert unknown extension");
        }

        [wbgkc] private static Func<uzjjj, ujsoa> converter = ConvertFrom;
    }
}
