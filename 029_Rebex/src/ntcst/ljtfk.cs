/*
 * Delegate that takes a target EndPoint and asynchronously yields an nzziq.
 */
using System.Net;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
#nullable enable

namespace ntcst {
internal delegate 
Task<nzziq> ljtfk 
(EndPoint targetEndPoint);

}
