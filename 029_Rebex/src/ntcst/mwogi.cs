/*
 * Interface whose one method turns a uosfl item into a byte sequence.
 */
using System;
#nullable enable

namespace ntcst {
internal interface mwogi 
{
global::ntcst.fdobv<System.Byte> fezfs(global::ntcst.uosfl item);
}

}
