/*
 * Combines teuza and pueas, both disposable, and adds botob, which takes an xayox; fzsun's mysbf
 * and kiibh return this type.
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
    internal interface ivrhm : teuza, pueas, global::System.IDisposable
    {

        void botob(xayox p0);
    }
}
