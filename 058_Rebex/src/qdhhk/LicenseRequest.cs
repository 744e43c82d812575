using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace qdhhk
{
    /// <summary>
    /// Holds features in insertion order and refuses a second feature with the same qtnny.
    /// </summary>
    public class LicenseRequest
    {
        /// <summary>
        /// Gets the list of features to be acquired.
        /// </summary>
        public IReadOnlyList<yhibi> Features => features.AsReadOnly();
        private readonly List<yhibi> features = new List<yhibi>();

        /// <summary>
        /// Adds a feature to the request.
        /// </summary>
        /// <returns>false if the request already contains the feature.</returns>
        public bool TryAddFeature(yhibi feature, [NotNullWhen(false)] out string? error)
        {
            ArgumentNullException.ThrowIfNull(feature);

            // Duplicate check uses == on qtnny, a linear scan over all features added so far.
            if (features.Any(h => h.qtnny == feature.qtnny))
            {
                error = "Request already contains the feature";
                return false;
            }

            features.Add(feature);

            error = null;
            return true;
        }
    }
}
