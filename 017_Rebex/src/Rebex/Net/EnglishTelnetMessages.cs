namespace Rebex.Net {
   /// <summary>
   /// Every message here is a compile-time const, so callers in other assemblies would bake the
   /// text in at build time; since the class is internal, only this assembly uses them. The two
   /// timeout messages differ only in which security mode they name: each advises checking the mode
   /// in use and suggests switching to the other one.
   /// </summary>
   internal static class EnglishTelnetMessages {
      /// <summary>Already connected to the server.</summary>
      public const string AlreadyConnected = "Already connected to the server.";

      /// <summary>Server doesn't support Telnet/SSL.</summary>
      public const string SslNotSupported = "Server doesn't support Telnet/SSL.";

      /// <summary>Server uses unsupported TLS/SSL negotiation routine.</summary>
      public const string UnsupportedSslNegotiation = "Server uses unsupported TLS/SSL negotiation routine.";

      /// <summary>Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
      public const string SslNegotiationRejected = "Server didn't accept TLS/SSL negotiation. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

      /// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.</summary>
      public const string ExplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in explicit security mode, or try using implicit security mode instead.";

      /// <summary>Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.</summary>
      public const string ImplicitModeTimeout = "Timeout exceeded while waiting for server response. Make sure your server supports Telnet/SSL in implicit security mode, or try using explicit security mode instead.";
   }
}
