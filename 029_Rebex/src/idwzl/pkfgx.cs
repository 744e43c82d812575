/*
 * Turns a failure that occurred while processing a request into a pkmnu<TOutput> result. The
 * failure is logged and also passed to the request through yoyjr.
 */
namespace idwzl {
  using System;
  using Rebex.Net.Tls13;
  
  internal class pkfgx {
    
    public const String fupkg = "Request processed only partially by dataflow ({0}).";
    public const String ivlpq = "An error occurred while processing request: {0}\n{1}";
    
    /// <summary>
    /// Tls13Exception becomes an ohuvg that carries its alert. oygnw is wrapped in a
    /// Tls13SyntaxException, but yoyjr still receives the unwrapped exception. Any other exception
    /// is returned as it is.
    /// </summary>
    public static pkmnu<TOutput> lfxun<TOutput>(Exception exception, ftntf request, cjbnu log) {
      ohuvg failure;
      
      Tls13Exception tlsException = exception as Tls13Exception;
      if (tlsException != null) {
        bieyy(log, exception, request);
        failure = new ohuvg(tlsException.Tls13Alert, tlsException, false);
        request.yoyjr(tlsException);
        return failure;
      }
      
      oygnw syntaxError = exception as oygnw;
      if (syntaxError != null) {
        bieyy(log, syntaxError, request);
        failure = new Tls13SyntaxException(syntaxError.Message, syntaxError);
        request.yoyjr(syntaxError);
        return failure;
      }
      
      bieyy(log, exception, request);
      failure = exception;
      request.yoyjr(exception);
      return failure;
    }
    
    public static void bieyy(cjbnu log, Exception exception, ftntf request) {
      // prcvx exceptions are logged at Debug level and all others at Error, using the ivlpq format
      // with the request and the exception.
      Rebex.LogLevel level = exception is prcvx ? Rebex.LogLevel.Debug : Rebex.LogLevel.Error;
      nfitb.yzqjt(log, level, "TLS", ivlpq, request, exception);
    }
    
    public pkfgx() {
    }
  }
}
