/*
 * Supplies fixed product details for the Telnet component and defines a Shell whose channel is
 * built from the given socket factory, Telnet client and TLS settings.
 */
using Rebex ;
using Rebex . Net ;
using Rebex . TerminalEmulation ;

namespace ngdbf { 
internal static class ProductInfoProvider {
public static pmluf GetProductInfo (  ) {
return new pmluf ( Rebex . mwmep . xpsjdtgq , "Telnet" , 9083 , "7.0.9083" , ".NET Framework 3.5 SP1" , Rebex . cppvq . hafa ) ;
}
}
} 
namespace ngdbf { 
internal class TelnetShell : Shell {
internal TelnetShell ( Rebex . Net . ISocketFactory socketFactory , Rebex . Net . Telnet telnet , Rebex . Net . SslMode sslMode , Rebex . Net . TlsParameters tlsParameters ) : base ( new rwoyk ( socketFactory , telnet , sslMode , tlsParameters , null , - 1 , - 1 , ( ShellChannelOptions ) 3 ) ) { 
// Takes the Telnet client's timeout at construction so the shell starts with the same value.
Timeout = telnet . Timeout ;
}
}
} 
