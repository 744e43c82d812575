namespace ojdnq;
/// <summary>
/// Untyped get and set by name, unlike the generic IPropertyAccessor.
/// </summary>
internal interface IPropertyBag
{
    object GetValue(string name);
    void SetValue(string name, object value);
}
