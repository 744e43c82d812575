/*
 * Combines cxriy and pueas with disposal and adds llaoo, which takes an xayox; oqfyo's mbdxk and
 * tjkuz return this type.
 */
namespace tjfzh
{

    using global::System;
    using global::System.Diagnostics;
    using global::System.Collections;
    using global::Rebex;
    using global::Rebex.IO;
    using global::Rebex.Networking;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.IO;
    internal interface jxqww : cxriy, pueas, global::System.IDisposable
    {

        void llaoo(xayox p0);
    }
}
