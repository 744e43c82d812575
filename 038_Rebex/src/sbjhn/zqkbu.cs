namespace sbjhn {
    /// <summary>
    /// String-keyed contract: one method reads an object, the other stores one.
    /// </summary>
    internal interface zqkbu {
        
        object zrddu(string key);

        void qmbyq(string key, object value);
    }
}
