/*
 * A request of kind tcijv.wmtuh that a yemwn handler processes through xwygf. Its lvwxz members
 * return fixed values: the object itself, tqoxa.qwesb, null, false and fdcts<byte>.nxvvz.
 */
using System.Threading;

namespace gjgit
{
    internal class ylkhs: dnfes, lvwxz, tncen
    {
        public ylkhs(fdcts<byte> requestBuffer, int connectionId, long requestId, CancellationTokenSource dataFlowCts)
            : base(tcijv.wmtuh, requestBuffer, connectionId, requestId, dataFlowCts)
        {
        }

        /// <summary>
        /// Unlike the first constructor, this one also passes a completion source, a token and -1
        /// to the base.
        /// </summary>
        public ylkhs(fdcts<byte> requestBuffer, kurkp<int> taskCompletionSource, int connectionId, int requestId, CancellationToken cancellationToken, CancellationTokenSource dataFlowCts)
            : base(tcijv.wmtuh, requestBuffer, taskCompletionSource, connectionId, requestId, cancellationToken, dataFlowCts, -1)
        {
        }

        /// <summary>
        /// Double dispatch: the handler receives this object as an lvwxz and runs its xwygf path.
        /// </summary>
        System.Threading.Tasks.Task tncen.gpgyl(yemwn handler)
        {
            return handler.xwygf(this);
        }

        dnfes lvwxz.bmpzn
        {
            get
            {
                return this;
            }
        }

        tqoxa lvwxz.aolhq
        {
            get
            {
                return tqoxa.qwesb;
            }
        }

        /// <summary>
        /// Always null here, so code reading lvwxz.kkovt must handle null.
        /// </summary>
        zdbbw lvwxz.kkovt
        {
            get
            {
                return null;
            }
        }

        bool lvwxz.knpir
        {
            get
            {
                return false;
            }
        }

        fdcts<byte> lvwxz.yxhti
        {
            get
            {
                return fdcts<byte>.nxvvz;
            }
        }
    }
}
