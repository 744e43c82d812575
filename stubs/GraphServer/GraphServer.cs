// Stand-in for the Microsoft Graph mail API (https://graph.microsoft.com/v1.0) that 040's Rebex.Net.GraphClient calls,
// which can't be had here. It keeps one mailbox in memory (folders, messages with their MIME, attachments) and answers
// the client's requests on it: GET /me, mailFolders and childFolders (list, get, create, delete), messages (list with
// $filter/$search/$orderby/$select/$top/$skip, get, $value, create, PATCH, move, send, delete, permanentDelete),
// attachments (list, get, $value, add, delete) and sendMail; every request must carry the Bearer token it was given.
// It listens on 127.0.0.1 on a free port; the client's base address is pointed at BaseUri.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Stubs.GraphServer
{
    public sealed partial class GraphServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();
        private readonly List<GraphFolder> folders = new List<GraphFolder>();
        private readonly List<GraphMessage> messages = new List<GraphMessage>();

        /// <summary>The token that requests must carry as "Authorization: Bearer ...".</summary>
        public string AccessToken { get; }

        /// <summary>The mailbox owner's address (GET /me's mail; /users/{this} is the same mailbox).</summary>
        public string UserAddress { get; }

        /// <summary>The host and port the client connects to, e.g. "127.0.0.1:5123".</summary>
        public string Authority { get; }

        /// <summary>The service root, e.g. "http://127.0.0.1:5123".</summary>
        public string BaseUri => "http://" + Authority;

        public GraphServer(string accessToken, string userAddress)
        {
            AccessToken = accessToken;
            UserAddress = userAddress;
            var root = AddFolder("msgfolderroot", "Top of Information Store", null);
            foreach (var (name, display) in new[] { ("inbox", "Inbox"), ("drafts", "Drafts"), ("sentitems", "Sent Items"), ("deleteditems", "Deleted Items"), ("outbox", "Outbox"), ("junkemail", "Junk Email"), ("archive", "Archive") })
            {
                AddFolder(name, display, root.Id);
            }
            var probe = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Authority = "127.0.0.1:" + port;
            listener.Prefixes.Add(BaseUri + "/");
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>The folder's id, given its well-known name (inbox, sentitems, ...) or its id.</summary>
        public string FolderId(string nameOrId)
        {
            lock (sync)
            {
                return FindFolder(nameOrId)?.Id;
            }
        }

        /// <summary>Puts a MIME message into a folder (as a delivery would) and returns its id.</summary>
        public string Deliver(string folder, byte[] mime)
        {
            lock (sync)
            {
                var message = GraphMessage.FromMime(NewId(), mime);
                message.FolderId = FindFolder(folder).Id;
                message.IsDraft = folder == "drafts";
                messages.Add(message);
                return message.Id;
            }
        }

        /// <summary>The subjects of the messages in a folder, as the mailbox holds them.</summary>
        public IList<string> Subjects(string folder)
        {
            lock (sync)
            {
                string id = FindFolder(folder)?.Id;
                return messages.Where(m => m.FolderId == id).Select(m => m.Subject).ToList();
            }
        }

        private GraphFolder AddFolder(string wellKnownName, string displayName, string parentId)
        {
            var folder = new GraphFolder { Id = NewId(), WellKnownName = wellKnownName, DisplayName = displayName, ParentId = parentId };
            folders.Add(folder);
            return folder;
        }

        private GraphFolder FindFolder(string nameOrId)
        {
            return folders.FirstOrDefault(f => f.Id == nameOrId) ?? folders.FirstOrDefault(f => string.Equals(f.WellKnownName, nameOrId, StringComparison.OrdinalIgnoreCase));
        }

        private static string NewId()
        {
            return "AAMk" + Guid.NewGuid().ToString("N");
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                var response = context.Response;
                response.Headers["x-ms-ags-diagnostic"] = "{\"ServerInfo\":{\"DataCenter\":\"stand-in\"}}";
                GraphReply reply;
                try
                {
                    byte[] body;
                    using (var buffer = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(buffer);
                        body = buffer.ToArray();
                    }
                    lock (sync)
                    {
                        reply = Handle(context.Request, body);
                    }
                }
                catch (GraphError e)
                {
                    reply = GraphReply.Error(e.Status, e.Code, e.Message);
                }
                catch (Exception e)
                {
                    reply = GraphReply.Error(400, "BadRequest", e.Message);
                }
                try
                {
                    response.StatusCode = reply.Status;
                    if (reply.Body != null)
                    {
                        response.ContentType = reply.ContentType;
                        response.ContentLength64 = reply.Body.Length;
                        response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                    }
                    response.Close();
                }
                catch (Exception)
                {
                    response.Abort();
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    internal sealed class GraphError : Exception
    {
        public int Status { get; }
        public string Code { get; }

        public GraphError(int status, string code, string message) : base(message)
        {
            Status = status;
            Code = code;
        }
    }

    internal sealed class GraphReply
    {
        public int Status;
        public byte[] Body;
        public string ContentType;

        public static GraphReply Json(int status, JsonNode json)
        {
            return new GraphReply { Status = status, Body = Encoding.UTF8.GetBytes(json.ToJsonString()), ContentType = "application/json; odata.metadata=minimal; charset=utf-8" };
        }

        public static GraphReply Raw(byte[] body, string contentType)
        {
            return new GraphReply { Status = 200, Body = body, ContentType = contentType };
        }

        public static GraphReply Empty(int status)
        {
            return new GraphReply { Status = status };
        }

        public static GraphReply Error(int status, string code, string message)
        {
            var error = new JsonObject { ["error"] = new JsonObject { ["code"] = code, ["message"] = message, ["innerError"] = new JsonObject { ["request-id"] = Guid.NewGuid().ToString() } } };
            return Json(status, error);
        }
    }

    internal sealed class GraphFolder
    {
        public string Id;
        public string WellKnownName;
        public string DisplayName;
        public string ParentId;
    }
}
