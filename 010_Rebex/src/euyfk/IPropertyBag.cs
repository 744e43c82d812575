/*
 * A disposable store that takes named values as object through SetValue and reads them back typed
 * through GetValue<T>.
 */
#nullable disable

using System;

namespace euyfk;

internal interface IPropertyBag : IDisposable
{
    T GetValue<T>(string name);

    void SetValue(string name, object value);
}
