/*
 * Interface with two methods that each take a byte sequence, a cllsu, a bzxfe of kinbm items and
 * an ISequenceNumberGenerator, and return ndpoi<ydlmk>; wurxh also takes a uufwg state.
 */
using System;
#nullable enable

namespace ntcst {
internal interface pehga 
{
/// <summary>
/// The generator argument exposes both the SequenceNumber property and the NextSequenceNumber
/// method, each a UInt64.
/// </summary>
global::ntcst.ndpoi<global::ntcst.ydlmk> umhko(global::ntcst.fdobv<System.Byte> data, global::ntcst.cllsu suite, global::ntcst.bzxfe<global::ntcst.kinbm> items, global::ntcst.ISequenceNumberGenerator parameters);
global::ntcst.ndpoi<global::ntcst.ydlmk> wurxh(global::ntcst.fdobv<System.Byte> data, global::ntcst.cllsu suite, global::ntcst.uufwg state, global::ntcst.bzxfe<global::ntcst.kinbm> items, global::ntcst.ISequenceNumberGenerator parameters);
}

}
