// Stand-in for a Microsoft Exchange server's Exchange Web Services (EWS), which 042's Rebex.Net.Ews client calls and
// which can't be had here. It keeps one mailbox in memory (folders, messages with their MIME, attachments, a small
// directory of names) and answers, with Basic authentication, HEAD /EWS/Services.wsdl and the SOAP operations the
// client sends to /EWS/Exchange.asmx: GetFolder, FindFolder, CreateFolder, DeleteFolder, MoveFolder, CopyFolder,
// EmptyFolder, SyncFolderHierarchy, FindItem, GetItem (with MimeContent), CreateItem (save, send, send and save a
// copy), SendItem, DeleteItem, MoveItem, CopyItem, UpdateItem (IsRead, Subject), CreateAttachment, GetAttachment,
// DeleteAttachment and ResolveNames. It listens on 127.0.0.1 on a free port (Port); the client connects there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Stubs.Ews
{
    public sealed partial class EwsServer : IDisposable
    {
        internal static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/";
        internal static readonly XNamespace T = "http://schemas.microsoft.com/exchange/services/2006/types";
        internal static readonly XNamespace M = "http://schemas.microsoft.com/exchange/services/2006/messages";

        private readonly HttpListener listener = new HttpListener();
        private readonly object sync = new object();
        private readonly List<EwsFolder> folders = new List<EwsFolder>();
        private readonly List<EwsMessage> messages = new List<EwsMessage>();
        private readonly List<(int Seq, string FolderId)> folderLog = new List<(int, string)>();
        private readonly Dictionary<string, string> directory = new Dictionary<string, string>();
        private readonly string userName;
        private readonly string password;
        private int sequence;

        /// <summary>The mailbox owner's address.</summary>
        public string UserAddress { get; }

        /// <summary>The port it listens on, at 127.0.0.1.</summary>
        public int Port { get; }

        public EwsServer(string userName, string password, string userAddress)
        {
            this.userName = userName;
            this.password = password;
            UserAddress = userAddress;
            directory[userName] = userAddress;
            var root = AddFolder("root", "Root", null);
            foreach (var (name, display) in new[] { ("inbox", "Inbox"), ("drafts", "Drafts"), ("sentitems", "Sent Items"), ("deleteditems", "Deleted Items"), ("outbox", "Outbox"), ("junkemail", "Junk Email") })
            {
                AddFolder(name, display, root.Id);
            }
            var probe = new TcpListener(IPAddress.Loopback, global::Stubs.LocalPorts.Unused());
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>Adds a person to the directory that ResolveNames searches.</summary>
        public void AddDirectoryEntry(string name, string address)
        {
            lock (sync)
            {
                directory[name] = address;
            }
        }

        /// <summary>Puts a MIME message into a folder (as a delivery would) and returns its id.</summary>
        public string Deliver(string folder, byte[] mime)
        {
            lock (sync)
            {
                var message = EwsMessage.FromMime(NewId(), mime);
                message.FolderId = FindFolder(folder).Id;
                messages.Add(message);
                return message.Id;
            }
        }

        /// <summary>The subjects of the messages in a folder (well-known name, or id).</summary>
        public IList<string> Subjects(string folder)
        {
            lock (sync)
            {
                string id = FindFolder(folder)?.Id;
                return messages.Where(m => m.FolderId == id).Select(m => m.Subject).ToList();
            }
        }

        /// <summary>The display names of a folder's subfolders.</summary>
        public IList<string> FolderNames(string parent)
        {
            lock (sync)
            {
                string id = FindFolder(parent)?.Id;
                return folders.Where(f => f.ParentId == id).Select(f => f.DisplayName).ToList();
            }
        }

        private EwsFolder AddFolder(string distinguishedName, string displayName, string parentId)
        {
            var folder = new EwsFolder { Id = NewId(), DistinguishedName = distinguishedName, DisplayName = displayName, ParentId = parentId };
            folders.Add(folder);
            Touch(folder);
            return folder;
        }

        private void Touch(EwsFolder folder)
        {
            folder.ChangeKey = (++sequence).ToString();
            folderLog.Add((sequence, folder.Id));
        }

        private EwsFolder FindFolder(string nameOrId)
        {
            return folders.FirstOrDefault(f => f.Id == nameOrId) ?? folders.FirstOrDefault(f => f.DistinguishedName == nameOrId);
        }

        internal static string NewId()
        {
            return "AAMk" + Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('/', '_').Replace('+', '-');
        }

        private bool Authorized(HttpListenerRequest request)
        {
            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string credentials;
            try
            {
                credentials = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return false;
            }
            return credentials == userName + ":" + password;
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
                var request = context.Request;
                var response = context.Response;
                int status = 200;
                byte[] body = null;
                try
                {
                    string path = request.Url.AbsolutePath;
                    if (!Authorized(request))
                    {
                        status = 401;
                        response.AddHeader("WWW-Authenticate", "Basic realm=\"127.0.0.1\"");
                    }
                    else if (request.HttpMethod == "HEAD" || request.HttpMethod == "GET")
                    {
                        status = string.Equals(path, "/EWS/Services.wsdl", StringComparison.OrdinalIgnoreCase) ? 200 : 404;
                    }
                    else if (request.HttpMethod == "POST" && string.Equals(path, "/EWS/Exchange.asmx", StringComparison.OrdinalIgnoreCase))
                    {
                        XDocument envelope;
                        using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        {
                            envelope = XDocument.Parse(reader.ReadToEnd());
                        }
                        XElement operation = envelope.Root.Element(S + "Body")?.Elements().FirstOrDefault();
                        XElement reply;
                        lock (sync)
                        {
                            reply = operation == null ? null : Handle(operation);
                        }
                        if (reply == null)
                        {
                            status = 500;
                            reply = new XElement(S + "Fault", new XElement("faultcode", "a:ErrorInvalidRequest"),
                                new XElement("faultstring", "The request is invalid: " + (operation?.Name.LocalName ?? "no operation") + " is not answered here."));
                        }
                        var document = new XElement(S + "Envelope", new XAttribute(XNamespace.Xmlns + "s", S), new XAttribute(XNamespace.Xmlns + "m", M), new XAttribute(XNamespace.Xmlns + "t", T),
                            new XElement(S + "Body", reply));
                        body = Encoding.UTF8.GetBytes(document.ToString(SaveOptions.DisableFormatting));
                    }
                    else
                    {
                        status = 404;
                    }
                }
                catch (Exception e)
                {
                    status = 500;
                    body = Encoding.UTF8.GetBytes(new XElement(S + "Envelope", new XElement(S + "Body", new XElement(S + "Fault",
                        new XElement("faultcode", "s:Client"), new XElement("faultstring", e.Message)))).ToString());
                }
                try
                {
                    response.StatusCode = status;
                    if (body != null)
                    {
                        response.ContentType = "text/xml; charset=utf-8";
                        response.ContentLength64 = body.Length;
                        response.OutputStream.Write(body, 0, body.Length);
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

    internal sealed class EwsFolder
    {
        public string Id;
        public string ChangeKey;
        public string ParentId;
        public string DisplayName;
        public string DistinguishedName;
    }

    /// <summary>An error answered in a response message (ResponseClass="Error").</summary>
    internal sealed class EwsError : Exception
    {
        public string Code { get; }

        public EwsError(string code, string message) : base(message)
        {
            Code = code;
        }
    }
}
