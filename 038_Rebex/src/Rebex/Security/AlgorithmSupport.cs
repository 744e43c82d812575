/*
 * Grades support for an algorithm as none, partial or full.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using Rebex.Security;

namespace Rebex.Security{ internal enum AlgorithmSupport
{
  None = 0,
  Partial = 1,
  Full = 2,
} }
