/*
 * Describes the default product build: the standalone Http product, a build number, publish and
 * platform labels, and trial licensing; each read of Default constructs a fresh
 * ProductVersionInfo.
 */
using System;
using System.Security.Principal;

namespace Rebex
{
  internal static class Version
  {
    public static ProductVersionInfo Default
    {
      get
      {
        return new ProductVersionInfo(
                       ProductMode.Standalone
                       , "Http"
                       , 6461 // build number
                       , "2017 R5"         // publish label
                       , ".NET 4.0-4.7"
                       , LicenseMode.Trial
                       ); 
      }
    }
  }
}
