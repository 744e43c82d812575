/*
 * Handler that receives a log, a session object id and an error, and returns a bool.
 */
namespace pndmn {
    internal delegate bool SessionErrorHandler(bfqje log , int sessionObjectId , System.Exception error );
}
