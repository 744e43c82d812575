namespace sbjhn {
    
    
    /// <summary>
    /// Generic lookup returning an object of a requested reference type.
    /// </summary>
    internal interface zcssd {
        
        TInterface zsala<TInterface>() where TInterface : class;
    }
}
