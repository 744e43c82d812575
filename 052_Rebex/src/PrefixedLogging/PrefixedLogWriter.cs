/*
 * Wraps another Rebex log writer and forwards each entry to it, tagging it with the object type
 * and id given at construction and putting the prefix, when one is set, in front of the message.
 */
using System;
namespace PrefixedLogging{
internal class PrefixedLogWriter
 :Rebex.ILogWriter
{
 private readonly Rebex.ILogWriter _inner;
 private readonly string _prefix;
 private readonly Type _objectType;
 private readonly int _objectId;
 public PrefixedLogWriter(Rebex.ILogWriter inner, Type objectType, int objectId, string prefix)
 {
  _objectType = objectType;
  _objectId = objectId;
  _inner = inner;
  _prefix = prefix;
 }
 public Rebex.LogLevel Level
 {
  get
  {
   return _inner.Level;
  }
  set
  {
   _inner.Level = value;
  }
 }
 /// <summary>
 /// The caller's objectType and objectId are not used, so every entry is logged under the
 /// constructor's values.
 /// </summary>
 public void Write(Rebex.LogLevel level, Type objectType, int objectId,
  string area, string message)
 {
  // With no inner writer, entries are dropped.
  if (!(_inner is null))
   _inner.Write(level, _objectType, _objectId, area, (_prefix is null ? message : _prefix + message));
 }
 public void Write(Rebex.LogLevel level, Type objectType, int objectId,
  string area, string message, byte[] buffer, int offset, int length)
 {
  if (!(_inner is null))
   _inner.Write(level, _objectType, _objectId, area, (_prefix is null ? message : _prefix + message),
    buffer, offset, length);
 }
}
}
