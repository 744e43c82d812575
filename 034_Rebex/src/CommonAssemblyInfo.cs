using System;
using System.Reflection;
 
#if !DNXCORE50
 
#if CLR40
[assembly: System.Security.SecurityRules(System.Security.SecurityRuleSet.Level1)]
[assembly: System.Security.AllowPartiallyTrustedCallers()]
#endif
 
// General Information
[assembly: AssemblyProduct("Rebex .NET")]
[assembly: AssemblyTrademark("Rebex")]
[assembly: CLSCompliant(true)]
 
[assembly: AssemblyVersion("4.0.6508.0")]
 
#if !CF
[assembly: System.Security.SecurityTransparent()]
#endif

#endif
