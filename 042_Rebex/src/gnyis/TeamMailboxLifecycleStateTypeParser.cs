/*
 * Converts four lifecycle-state strings into cowtw members.
 */
using System;

namespace gnyis
{
    internal class TeamMailboxLifecycleStateTypeParser
    {
        public static cowtw Parse(string value)
        {
            switch (value)
            {
                case "Active":
                    return cowtw.rvkse;
                case "Closed":
                    return cowtw.mrpvo;
                case "Unlinked":
                    return cowtw.gjvpa;
                case "PendingDelete":
                    return cowtw.njcxo;
                default:
                    // A state name outside these four, or one with different casing such as
                    // "pendingDelete", throws InvalidOperationException.
                    throw new System.InvalidOperationException(gliwq.golsa("Could not parse string enum value '{0}' to enum type 'TeamMailboxLifecycleStateType'.", value));
            }
        }
    }
}
