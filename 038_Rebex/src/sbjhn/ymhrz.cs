/*
 * Read-only indexed contract: an int indexer yielding T0, plus one int property.
 */
namespace sbjhn {
    internal interface ymhrz<T0> {
        
        T0 this[int index] {
            get;
        }
        
        int njxqz {
            get;
        }
    }
}
