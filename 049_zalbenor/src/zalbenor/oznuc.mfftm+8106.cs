/*
 * Translates the service controller's status enum into the shared model's status enum, mapping
 * each member to the member of the same name, so callers can report service state without
 * depending on the controller type.
 */
using System;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using static zalbenor.oznuc.mfftm;

namespace zalbenor
{
  public static partial class oznuc
  {
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class mfftm
    {
      public static global::Rebex.DorviFen.WA.Shared.ServiceStatus pxsso(global::Rebex.SftpServer.Service.ServiceStatus status)
      {
        switch (status)
        {
          case global::Rebex.SftpServer.Service.ServiceStatus.NotInstalled:
	    return global::Rebex.DorviFen.WA.Shared.ServiceStatus.NotInstalled;
          case global::Rebex.SftpServer.Service.ServiceStatus.Stopped:
	    return global::Rebex.DorviFen.WA.Shared.ServiceStatus.Stopped;
          case global::Rebex.SftpServer.Service.ServiceStatus.Starting:
	    return global::Rebex.DorviFen.WA.Shared.ServiceStatus.Starting;
          case global::Rebex.SftpServer.Service.ServiceStatus.Running:
	    return global::Rebex.DorviFen.WA.Shared.ServiceStatus.Running;
          case global::Rebex.SftpServer.Service.ServiceStatus.Stopping:
	    return global::Rebex.DorviFen.WA.Shared.ServiceStatus.Stopping;
          case global::Rebex.SftpServer.Service.ServiceStatus.Unknown:
	    return global::Rebex.DorviFen.WA.Shared.ServiceStatus.Unknown;
          // A numeric value outside the six named members, such as one cast from an int, throws a
          // general Exception rather than mapping to Unknown.
          default:
	    throw new global::System.Exception("unknown status");
        }
      }
    }
  }
}
