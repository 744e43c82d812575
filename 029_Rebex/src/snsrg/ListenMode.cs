/*
 * Listening mode: Single (0, the default) or Multiple (1).
 */
namespace snsrg
{
using System;
internal enum ListenMode
{
Single = 0,

Multiple = 1
}
}
