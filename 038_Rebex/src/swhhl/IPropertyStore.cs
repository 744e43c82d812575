/*
 * Gets and sets untyped values by string name.
 */
namespace swhhl {
    internal interface IPropertyStore {
        object GetValue(string name);
        void SetValue(string name, object value);

    }
}
