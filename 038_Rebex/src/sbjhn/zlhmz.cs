namespace sbjhn {
    using System;
    
    
    /// <summary>
    /// Delegate that takes an array segment of T0 and returns an int.
    /// </summary>
    internal delegate int zlhmz<T0>(System.ArraySegment<T0> segment);
}
