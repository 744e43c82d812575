/*
 * Carries the outcome of a linking attempt, either a target node or an error message, and can only
 * be built through the two static factories because the constructor is private.
 */
using System;

namespace tzguv
{
    internal class LinkingResult
    {
        private LinkingResult()
        {
            TargetNode = null;
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Success depends only on TargetNode, so a failed result has no node and a message that
        /// may be empty.
        /// </summary>
        public bool Linked => TargetNode != null;

        public VirtualNode TargetNode { get; private set; }

        public string ErrorMessage { get; private set; }

        public static LinkingResult CreateFromFailedResult(string errorMessage)
        {
            if (errorMessage == null)
            {
                throw new ArgumentNullException(nameof(errorMessage));
            }

            return new LinkingResult { ErrorMessage = errorMessage };
        }

        public static LinkingResult CreateFromSuccessResult(VirtualNode targetNode)
        {
            if (targetNode == null)
            {
                throw new ArgumentNullException(nameof(targetNode));
            }

            return new LinkingResult { TargetNode = targetNode };
        }
    }
}
