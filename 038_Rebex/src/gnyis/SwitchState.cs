/*
 * Two-state switch; Disabled is zero and so is the default value.
 */
using Rebex;
using Rebex.IO.FileSystem;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace gnyis
{
internal enum SwitchState
{
  Disabled = 0,
  Enabled = 1
}
}
