/*
 * Listener binding settings: an enabled switch and an endpoint array that starts empty instead of
 * null.
 */
using System;
using System.Net;

namespace Rebex.SftpServer.Core;

public class ListenerBindingSettings
{
    public bool Enabled { get; set; }

    public IPEndPoint[] Endpoints { get; set; } = Array.Empty<IPEndPoint>();
}
