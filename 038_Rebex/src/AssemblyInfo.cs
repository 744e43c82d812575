using System.Reflection;
using System.Runtime.CompilerServices;
#if NETSTANDARD || !( NET20 || NET35 ) && ( NETFRAMEWORK || NETCOREAPP )
using System.Runtime.InteropServices;
#endif
#if !NET20 || NETSTANDARD
using System.Security;
#endif
#if NET20 || NET35 || NET40
using System.Security.Permissions;
#endif


// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle( "Rebex Common" )]
[assembly: AssemblyDescription( "Internal library used by individual Rebex Components" )]
[assembly: AssemblyConfiguration( "" )]
[assembly: AssemblyCompany( "Rebex" )]
[assembly: AssemblyProduct( "Rebex Secure Mail" )]
[assembly: AssemblyTrademark( "Rebex/.NET, Rebex/Mail" )]
[assembly: AssemblyCulture( "" )]		

// Setting ComVisible to false makes the types in this assembly not visible 
// to COM components.  If you need to access a type in this assembly from 
// COM, set the ComVisible attribute to true on that type.
#if !( NET20 || NET35 ) && ( NETFRAMEWORK || NETCOREAPP )
[assembly: ComVisible( false )]
#elif NET20 || NET35
[assembly: System.Runtime.InteropServices.ComVisible( false )]
#endif

[assembly: AssemblyVersion( "5.0.7836.0" )]

#if !( NET20 || NET35 || NET40 || NET452 || NET46 ) && ( NETFRAMEWORK || NETCOREAPP )
[assembly: AssemblyMetadata( "Serviceable", "True" )]
#endif

[assembly:System.Runtime.CompilerServices.InternalsVisibleTo("Rebex.Mail, PublicKey=0024000004800000940000000602000000240000525341310004000001000100b19deeaa798314fa74b839dce662b97ec9c87e8ab00976d4a61c5189dfae731712e42c36dc1d22164dc4799bd106097397f67f2ea71e61ee01c119cfdf5f95caf0b9258b7329b00e4a95f9419d1469f564d7f6b294c888c668777bb58872092113c0ac880180b5eef47b8dc3f969781d164a88fd0f4b6c89d20004f9e41257")]
[assembly:System.Runtime.CompilerServices.InternalsVisibleTo("Rebex.Net, PublicKey=0024000004800000940000000602000000240000525341310004000001000100b19deeaa798314fa74b839dce662b97ec9c87e8ab00976d4a61c5189dfae731712e42c36dc1d22164dc4799bd106097397f67f2ea71e61ee01c119cfdf5f95caf0b9258b7329b00e4a95f9419d1469f564d7f6b294c888c668777bb58872092113c0ac880180b5eef47b8dc3f969781d164a88fd0f4b6c89d20004f9e41257")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Rebex.Licensing, PublicKey=0024000004800000940000000602000000240000525341310004000001000100b19deeaa798314fa74b839dce662b97ec9c87e8ab00976d4a61c5189dfae731712e42c36dc1d22164dc4799bd106097397f67f2ea71e61ee01c119cfdf5f95caf0b9258b7329b00e4a95f9419d1469f564d7f6b294c888c668777bb58872092113c0ac880180b5eef47b8dc3f969781d164a88fd0f4b6c89d20004f9e41257")]
