namespace dudog {


    /// <summary>
    /// Read-only indexed access with a separate count-like property.
    /// </summary>
    internal interface ydrtl<T> {

        T this[int index] { get; }
        int zzfmj { get; }
    }


	// END OF NAMESPACE.
}
