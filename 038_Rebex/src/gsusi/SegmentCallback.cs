using System;

namespace gsusi {

    /// <summary>
    /// The method that is called for each segment of data.
    /// </summary>
    /// <returns>
    /// Return zero or a positive number allow unprocessed fragment consumtion afterwards,
    /// return negative number to cancel the operation with an error.
    /// </returns>
    internal delegate int SegmentCallback<T>(System.ArraySegment<T> segment);

}
