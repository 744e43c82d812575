/*
 * Disposable interface where fkwoa takes bytes and bqkjn takes nothing, both returning a Boolean.
 */
using System;
#nullable enable

namespace ntcst {
internal interface mulih : System.IDisposable 
{
System.Boolean fkwoa(global::ntcst.fdobv<System.Byte> data);

System.Boolean bqkjn();
}

}
