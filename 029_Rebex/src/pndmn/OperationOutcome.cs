/*
 * Kinds of operation result. None is 0, so it is the default value.
 */
namespace pndmn {
    using Rebex.Net;
    internal enum OperationOutcome {
        None=0,Success=1,Failure=2,Retry=3
    }
}
