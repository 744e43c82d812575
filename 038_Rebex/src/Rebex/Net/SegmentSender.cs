/*
 * Delegate type for async senders that take one array segment and yield an int result.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.Net;

internal delegate Task<int> SegmentSender<T>(ArraySegment<T> segment);
