/*
 * Exception extension helpers: rethrowing an exception with its original stack trace kept, reading
 * its HResult, and throwing ArgumentOutOfRangeException with a message built by roihn.ihwnc from
 * the given message and value.
 */
using System;
using System.Diagnostics;
using System.Runtime;

namespace przdo
{

    [DebuggerStepThrough]
    internal static class ExceptionHelper
    {
        // rethrows the exception, keeping its original stack trace
        public static void Rethrow( this Exception ex )
        {
            RethrowCore( ex );
        }

        public static int GetHResult( this Exception ex )
        {
            return ex.HResult;
        }

        static void RethrowCore( Exception ex )
        {
            // Capture keeps the exception's existing stack trace, so Throw adds the rethrow point
            // to it instead of resetting it the way "throw ex" would.
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture( ex ).Throw();
        }

        public static void ThrowArgumentOutOfRange( string paramName, object actualValue, string message )
        {
            throw new ArgumentOutOfRangeException( paramName, actualValue, roihn.ihwnc( message, actualValue ) );
        }
    }
}
