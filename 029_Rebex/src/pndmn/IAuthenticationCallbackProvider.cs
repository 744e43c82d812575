/*
 * CreateCallback returns a string-keyed callback and hands back a state dictionary through its out
 * parameter.
 */
namespace pndmn {
    using System.Collections.Generic;
    internal interface IAuthenticationCallbackProvider {
        System.Func<string,pndmn.cyqgu<bool?>> CreateCallback(out IDictionary <string,object>state);
    }
}
