/*
 * A per-username store of pzlbl values; Update maps the old value to the new one.
 */
using System;

namespace przdo;

public interface IUserStateStore {
    pzlbl Get(string username);

    pzlbl Update(string username, Func<pzlbl, pzlbl> updateValueFactory);

    void Remove(string username);
}
