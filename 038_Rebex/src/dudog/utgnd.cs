namespace dudog {

    /// <summary>
    /// Takes an array segment and returns an int, the shape of a read or write count.
    /// </summary>
    internal delegate int utgnd<T>(System.ArraySegment<T> segment);

	// END OF NAMESPACE.
}
