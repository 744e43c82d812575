/*
 * Callback that returns a bool for an olbmt log, a session object id and an exception.
 */
using System;

namespace juqbu
{
    delegate bool cawpi(olbmt log, int sessionObjectId, System.Exception error);
}
