/*
 * Validates arguments for the Exchange Web Services operations of the Ews session and passes each
 * operation to agobe under a fixed operation name. Each entry point first checks its arguments,
 * throwing ArgumentNullException or ArgumentException before anything else runs. It then usually
 * calls awvoo and calls a private Run method. Each Run method copies its arguments and the session
 * into a new closure object, then gives agobe the operation name, one member of that closure and
 * xwehu.jcwbt. Convenience overloads fill in defaults such as the root or Sent Items folder,
 * Shallow traversal or a plain-text body, and forward to the fullest overload.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Net;

/// <summary>
/// Exchange Web Services (EWS)
/// </summary>
public partial class Ews : NetworkSession, alvodor.abocv, IDisposable, alvodor.grlhf
{
    /// <summary>
    /// Builds the search closure from the folder, fields, view, search parameters and query text.
    /// No argument is checked here, and every value except the view is stored exactly as given,
    /// null included.
    /// </summary>
    private alvodor.rfkjr<EwsMessageCollection> RunSearch(
        EwsFolderId folderId,
        EwsItemFields fields,
        EwsListView view,
        EwsSearchParameter[] parameters,
        string query)
    {
        var closure = new mnatw
        {
            gxdnl = folderId,
            ijpzt = fields,
            zyima = view,
            caubm = parameters,
            muyqz = query,
            ytnwi = this,
        };
        // A null view is replaced with a new EwsListView after it is stored, so the member csiui
        // never sees a null view. A view the caller supplies is kept as that same instance.
        closure.zyima ??= new EwsListView();
        return agobe("Search", closure.csiui, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<bool> FolderExistsAsync(EwsFolderId parentId, string name)
    {
        if (parentId == null)
        {
            throw new ArgumentNullException("parentId");
        }
        // IsNullOrEmpty rejects null and "" with the same ArgumentException rather than an
        // ArgumentNullException for null. A name made only of spaces still passes.
        if (string.IsNullOrEmpty(name))
        {
            throw new ArgumentException("Folder name cannot be null or empty.", "name");
        }
        awvoo();
        return RunFolderExists(parentId, name);
    }

    /// <summary>
    /// Pairs the parent and name with the session in a closure, and runs its rtpmn member as the
    /// "FolderExists" operation.
    /// </summary>
    private alvodor.rfkjr<bool> RunFolderExists(EwsFolderId parentId, string name)
    {
        var closure = new ycgch
        {
            eucqj = parentId,
            ijhgs = name,
            aazsy = this,
        };
        return agobe("FolderExists", closure.rtpmn, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<bool> FolderExistsAsync(EwsFolderId id)
    {
        if (id == null)
        {
            throw new ArgumentNullException("id");
        }
        return RunFolderExists(id);
    }

    /// <summary>
    /// Uses a different closure type and member (dfdrr) from the name-based overload, under the
    /// same "FolderExists" operation name.
    /// </summary>
    private alvodor.rfkjr<bool> RunFolderExists(EwsFolderId id)
    {
        var closure = new ltykt
        {
            okarb = id,
            doiyy = this,
        };
        return agobe("FolderExists", closure.dfdrr, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderInfo> FindFolderAsync(EwsFolderId parentId, string name)
    {
        if (parentId == null)
        {
            throw new ArgumentNullException("parentId");
        }
        if (string.IsNullOrEmpty(name))
        {
            throw new ArgumentException("Folder name cannot be null or empty.", "name");
        }
        awvoo();
        return RunFindFolder(parentId, EwsTraversalScope.Shallow, name);
    }

    /// <summary>
    /// Stores the parent, scope and name with the session, and runs the eyzkw member as the
    /// "FindFolder" operation.
    /// </summary>
    private alvodor.rfkjr<EwsFolderInfo> RunFindFolder(EwsFolderId parentId, EwsTraversalScope scope, string name)
    {
        var closure = new dxabd
        {
            snsgv = parentId,
            nkntp = scope,
            bwjgc = name,
            dhhgc = this,
        };
        return agobe("FindFolder", closure.eyzkw, xwehu.jcwbt);
    }

    /// <summary>
    /// Fills a default ao value with the session and all four arguments and sets its chxzp field to
    /// -1. It gives the value a builder from ixiwm&lt;EwsFolderInfo&gt;.iyhjr and hands the value
    /// to zzptb by ref. The result comes from the kfubk member read through stateMachine.uoiso
    /// after zzptb returns, not from the local builder.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [alvodor.poknx(typeof(ao))]
    private alvodor.rfkjr<EwsFolderInfo> FindFolderCoreAsync(
        EwsFolderId parentId,
        EwsTraversalScope scope,
        string name,
        alvodor.hqgoa mode)
    {
        ao stateMachine = default;
        var initialState = -1;
        stateMachine.vxfji = this;
        stateMachine.hnrbb = parentId;
        stateMachine.yyzmb = scope;
        stateMachine.jyazp = name;
        stateMachine.rwfns = mode;
        stateMachine.uoiso = alvodor.ixiwm<EwsFolderInfo>.iyhjr();
        stateMachine.chxzp = initialState;
        alvodor.ixiwm<EwsFolderInfo> builder = stateMachine.uoiso;
        builder.zzptb(ref stateMachine);
        return stateMachine.uoiso.kfubk;
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderInfo> GetFolderInfoAsync(EwsFolderId folderId)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunGetFolderInfo(folderId, alvodor.hqgoa.cvdny);
    }

    private alvodor.rfkjr<EwsFolderInfo> RunGetFolderInfo(EwsFolderId folderId, alvodor.hqgoa mode)
    {
        var closure = new rbcwu
        {
            iilvm = folderId,
            jazms = mode,
            isgbs = this,
        };
        return agobe("GetFolderInfo", closure.crgdf, xwehu.jcwbt);
    }

    /// <summary>
    /// Follows the same pattern as FindFolderCoreAsync. The session, folder id and mode go into an
    /// aq value, vlfgb starts at -1, and kknsn holds the builder that zzptb is given. The result is
    /// read from kknsn.kfubk.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [alvodor.poknx(typeof(aq))]
    private alvodor.rfkjr<EwsFolderInfo> GetFolderInfoCoreAsync(EwsFolderId folderId, alvodor.hqgoa mode)
    {
        aq stateMachine = default;
        var initialState = -1;
        stateMachine.yggia = this;
        stateMachine.vearj = folderId;
        stateMachine.dhfbi = mode;
        stateMachine.kknsn = alvodor.ixiwm<EwsFolderInfo>.iyhjr();
        stateMachine.vlfgb = initialState;
        alvodor.ixiwm<EwsFolderInfo> builder = stateMachine.kknsn;
        builder.zzptb(ref stateMachine);
        return stateMachine.kknsn.kfubk;
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsUpdatedFoldersInfo> GetUpdatedFoldersAsync(EwsFolderId folderId, string syncState)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunGetUpdatedFolders(folderId, syncState);
    }

    private alvodor.rfkjr<EwsUpdatedFoldersInfo> RunGetUpdatedFolders(EwsFolderId folderId, string syncState)
    {
        var closure = new qdpbf
        {
            tvbuw = folderId,
            rvwvk = syncState,
            ohmmm = this,
        };
        return agobe("GetUpdatedFolders", closure.syhnv, xwehu.jcwbt);
    }

    /// <summary>
    /// Copies the folder changes in response into the Created, Updated and Deleted lists of result,
    /// appending to those lists and keeping whatever they already hold.
    /// </summary>
    private void AddFolderChanges(alvodor.puzil response, EwsUpdatedFoldersInfo result)
    {
        // auukb holds the change kinds and qgapt the matching change objects. Both arrays are read
        // at the same index i, so qgapt must have at least as many entries as auukb.
        for (var i = 0; i < response.auukb.Length; i++)
        {
            var changeType = response.auukb[i];
            switch (changeType)
            {
                // Creations and updates take one path: each builds an EwsFolderInfo from
                // xpdpp.peusp and xpdpp, and the kind picks the list. For auukb [gilhw, wyqsj],
                // result gains one Created folder and one Updated folder.
                case alvodor.cfbfn.gilhw:
                case alvodor.cfbfn.wyqsj:
                    var change = response.qgapt[i] as alvodor.uslam;
                    var folder = new EwsFolderInfo(change.xpdpp.peusp, change.xpdpp);
                    if (changeType == alvodor.cfbfn.gilhw)
                    {
                        result.Created.Add(folder);
                    }
                    else
                    {
                        result.Updated.Add(folder);
                    }
                    break;
                // A deletion carries only an identifier, so Deleted receives an EwsFolderId built
                // from ysypq.mbyup and ysypq.ryleg, not a full EwsFolderInfo.
                case alvodor.cfbfn.zieqr:
                    var deletion = response.qgapt[i] as alvodor.pvimi;
                    result.Deleted.Add(new EwsFolderId(deletion.ysypq.mbyup, deletion.ysypq.ryleg));
                    break;
                // Any other change kind throws a ParsingError EwsException and stops the loop.
                // Entries added at earlier indexes stay in result, so result can be partly filled
                // when this throws.
                default:
                    throw new EwsException("Unexpected synchronization change received.", EwsExceptionStatus.ParsingError);
            }
        }
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<IList<EwsFolderInfo>> GetFolderListAsync()
    {
        return GetFolderListAsync(EwsFolderId.Root);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<IList<EwsFolderInfo>> GetFolderListAsync(EwsFolderId folderId)
    {
        return GetFolderListAsync(folderId, EwsTraversalScope.Shallow);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<IList<EwsFolderInfo>> GetFolderListAsync(EwsFolderId folderId, EwsTraversalScope scope)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunGetFolderList(folderId, scope);
    }

    private alvodor.rfkjr<IList<EwsFolderInfo>> RunGetFolderList(EwsFolderId folderId, EwsTraversalScope scope)
    {
        var closure = new jytzn
        {
            emvbr = folderId,
            pjxrr = scope,
            zavty = this,
        };
        return agobe("GetFolderList", closure.uxrmk, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderId> GetFolderIdAsync(
        EwsSpecialFolder folder)
    {
        return GetFolderIdAsync(new EwsFolderId(folder));
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderId> GetFolderIdAsync(EwsFolderId folderId)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunGetFolderId(folderId);
    }

    private alvodor.rfkjr<EwsFolderId> RunGetFolderId(EwsFolderId folderId)
    {
        var closure = new gaucx
        {
            itijg = folderId,
            cybgm = this,
        };
        return agobe("GetFolderId", closure.uhcxe, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsItemId> StoreItemAsync(
        EwsFolderId folderId,
        EwsItemInfo info)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        if (info == null)
        {
            throw new ArgumentNullException("info");
        }
        awvoo();
        return RunStoreItem(folderId, info);
    }

    private alvodor.rfkjr<EwsItemId> RunStoreItem(EwsFolderId folderId, EwsItemInfo info)
    {
        var closure = new fnwrd
        {
            yokyh = folderId,
            ijwle = info,
            dmmab = this,
        };
        return agobe("StoreItem", closure.zqlqm, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsItemId> StoreMessageAsync(
        EwsFolderId folderId,
        Rebex.Mail.MailMessage message)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        if (message == null)
        {
            throw new ArgumentNullException("message");
        }
        awvoo();
        return RunStoreMessage(folderId, message);
    }

    /// <summary>
    /// The vptox closure keeps the folder id, the message reference and the session, and its anevb
    /// member runs as "StoreMessage".
    /// </summary>
    private alvodor.rfkjr<EwsItemId> RunStoreMessage(EwsFolderId folderId, Rebex.Mail.MailMessage message)
    {
        var closure = new vptox
        {
            jkioc = folderId,
            klbho = message,
            omizo = this,
        };
        return agobe("StoreMessage", closure.anevb, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsItemId> StoreMessageAsync(
        EwsFolderId folderId,
        Rebex.Mime.MimeMessage message)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        if (message == null)
        {
            throw new ArgumentNullException("message");
        }
        awvoo();
        return RunStoreMessage(folderId, message);
    }

    private alvodor.rfkjr<EwsItemId> RunStoreMessage(EwsFolderId folderId, Rebex.Mime.MimeMessage message)
    {
        var closure = new ghqti
        {
            nonwh = folderId,
            kwlvc = message,
            mujvj = this,
        };
        return agobe("StoreMessage", closure.rgeko, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob ProvisionHeadersAsync(params string[] headers)
    {
        if (headers == null)
        {
            throw new ArgumentNullException("headers");
        }
        foreach (var header in headers)
        {
            if (string.IsNullOrEmpty(header))
            {
                throw new ArgumentException("One of the X-Headers has null or empty name.", "headers");
            }
            if (!header.StartsWith("X-", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("One of the X-Headers has invalid name, it does not starts with 'X-' string.", "headers");
            }
        }
        return RunProvisionHeaders(headers);
    }

    /// <summary>
    /// This operation yields no value of its own, so the generic agobe is called with object as its
    /// type argument, and its result is returned as the non-generic yuwob.
    /// </summary>
    private alvodor.yuwob RunProvisionHeaders(IEnumerable<string> headers)
    {
        var closure = new lakyh
        {
            pgdsm = headers,
            utkuk = this,
        };
        return agobe<object>("ProvisionHeaders", closure.fbocf, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(Rebex.Mail.MailMessage message)
    {
        // Defaults for a MailMessage: the sent copy is saved to EwsFolderId.SentItems, and
        // deliveryTime is default, which for DateTime? is null.
        return SendMessageAsync(message, EwsFolderId.SentItems, default);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        Rebex.Mail.MailMessage message,
        EwsFolderId saveToFolder)
    {
        return SendMessageAsync(message, saveToFolder, default);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        Rebex.Mail.MailMessage message,
        EwsFolderId saveToFolder,
        DateTime? deliveryTime)
    {
        // Only message is checked. saveToFolder and deliveryTime are passed on as given, null
        // included.
        if (message == null)
        {
            throw new ArgumentNullException("message", "Message to send cannot be null.");
        }
        awvoo();
        return RunSendMessage(message, saveToFolder, deliveryTime);
    }

    private alvodor.yuwob RunSendMessage(
        Rebex.Mail.MailMessage message,
        EwsFolderId saveToFolder,
        DateTime? deliveryTime)
    {
        var closure = new uvyzm
        {
            iohmi = message,
            nnbqa = saveToFolder,
            pihck = deliveryTime,
            bhuap = this,
        };
        return agobe("SendMessage", closure.zdeyh, xwehu.jcwbt);
    }

    /// <summary>
    /// Fills a default ba value with the session, message, save folder and delivery time, and sets
    /// wbcle to -1. It gets a builder from ywvjm.urvwo, starts it with kikfp by ref, and returns
    /// fbqmn read through stateMachine.jgsnj.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [alvodor.poknx(typeof(ba))]
    private alvodor.yuwob SendMessageCoreAsync(
        Rebex.Mail.MailMessage message,
        EwsFolderId saveToFolder,
        DateTime? deliveryTime)
    {
        ba stateMachine = default;
        var initialState = -1;
        stateMachine.lbfax = this;
        stateMachine.ekddt = message;
        stateMachine.tieub = saveToFolder;
        stateMachine.htqaq = deliveryTime;
        stateMachine.jgsnj = alvodor.ywvjm.urvwo();
        stateMachine.wbcle = initialState;
        alvodor.ywvjm builder = stateMachine.jgsnj;
        builder.kikfp(ref stateMachine);
        return stateMachine.jgsnj.fbqmn;
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        Rebex.Mime.MimeMessage message)
    {
        // Has the same defaults as the MailMessage overload: Sent Items and no delivery time.
        return SendMessageAsync(message, EwsFolderId.SentItems, default);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        Rebex.Mime.MimeMessage message,
        EwsFolderId saveToFolder)
    {
        return SendMessageAsync(message, saveToFolder, default);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        Rebex.Mime.MimeMessage message,
        EwsFolderId saveToFolder,
        DateTime? deliveryTime)
    {
        // Checked the same way as the MailMessage version. The kuria closure and its kbkka member
        // run under the same "SendMessage" name.
        if (message == null)
        {
            throw new ArgumentNullException("message", "Message to send cannot be null.");
        }
        awvoo();
        return RunSendMessage(message, saveToFolder, deliveryTime);
    }

    private alvodor.yuwob RunSendMessage(
        Rebex.Mime.MimeMessage message,
        EwsFolderId saveToFolder,
        DateTime? deliveryTime)
    {
        var closure = new kuria
        {
            rhokv = message,
            weand = saveToFolder,
            pbxfp = deliveryTime,
            svdlv = this,
        };
        return agobe("SendMessage", closure.kbkka, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string to,
        string subject,
        string body)
    {
        return SendMessageAsync(to, subject, body, EwsFolderId.SentItems);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string to,
        string subject,
        EwsMessageBody body)
    {
        return SendMessageAsync(to, subject, body, EwsFolderId.SentItems);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string to,
        string subject,
        string body,
        EwsFolderId saveToFolder)
    {
        // A plain string body is always sent as EwsBodyFormat.Text. A null string is still wrapped
        // here in a new, non-null EwsMessageBody, so the null-body default in the next overload
        // never replaces it.
        return SendMessageAsync(to, subject, new EwsMessageBody(body, EwsBodyFormat.Text), saveToFolder);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string to,
        string subject,
        EwsMessageBody body,
        EwsFolderId saveToFolder)
    {
        // Only the recipient is required: null gives ArgumentNullException and "" gives
        // ArgumentException. Subject and body are optional.
        if (to == null)
        {
            throw new ArgumentNullException("to");
        }
        if (to.Length == 0)
        {
            throw new ArgumentException("String cannot have zero length.", "to");
        }
        awvoo();
        // After awvoo, a null subject becomes "" and a null body becomes the EwsMessageBody
        // produced by the explicit conversion from "". The closure therefore never holds a null
        // subject or body.
        subject ??= "";
        body ??= (EwsMessageBody)"";
        return RunSendMessage(to, subject, body, saveToFolder);
    }

    private alvodor.yuwob RunSendMessage(
        string to,
        string subject,
        EwsMessageBody body,
        EwsFolderId saveToFolder)
    {
        // Besides the recipient, subject and body, the uebyn closure takes saveToFolder, which is
        // unchecked and may be null.
        var closure = new uebyn
        {
            bkwbd = to,
            brgwg = subject,
            qovrf = body,
            yuldk = saveToFolder,
            qnuxg = this,
        };
        return agobe("SendMessage", closure.ntwsn, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string from,
        string to,
        string subject,
        string body)
    {
        // Sender-specific shortcut with the same defaults as the recipient-only form: Sent Items,
        // and a Text body for string input.
        return SendMessageAsync(from, to, subject, body, EwsFolderId.SentItems);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string from,
        string to,
        string subject,
        EwsMessageBody body)
    {
        return SendMessageAsync(from, to, subject, body, EwsFolderId.SentItems);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string from,
        string to,
        string subject,
        string body,
        EwsFolderId saveToFolder)
    {
        return SendMessageAsync(from, to, subject, new EwsMessageBody(body, EwsBodyFormat.Text), saveToFolder);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        string from,
        string to,
        string subject,
        EwsMessageBody body,
        EwsFolderId saveToFolder)
    {
        // Both null checks run before both length checks. With from "" and to null, the error is
        // ArgumentNullException for "to", not the empty-string error for "from".
        if (from == null)
        {
            throw new ArgumentNullException("from");
        }
        if (to == null)
        {
            throw new ArgumentNullException("to");
        }
        if (from.Length == 0)
        {
            throw new ArgumentException("String cannot have zero length.", "from");
        }
        if (to.Length == 0)
        {
            throw new ArgumentException("String cannot have zero length.", "to");
        }
        awvoo();
        // Subject and body get the same defaults as the recipient-only overload, applied after
        // awvoo.
        subject ??= "";
        body ??= (EwsMessageBody)"";
        return RunSendMessage(from, to, subject, body, saveToFolder);
    }

    private alvodor.yuwob RunSendMessage(
        string from,
        string to,
        string subject,
        EwsMessageBody body,
        EwsFolderId saveToFolder)
    {
        var closure = new szwyn
        {
            siuwa = from,
            ieewm = to,
            wjiuh = subject,
            dmwiw = body,
            klmkv = saveToFolder,
            jxfre = this,
        };
        return agobe("SendMessage", closure.cexew, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(EwsItemId itemId)
    {
        // Sends the item identified by itemId and saves the sent copy to Sent Items.
        return SendMessageAsync(itemId, EwsFolderId.SentItems);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob SendMessageAsync(
        EwsItemId itemId,
        EwsFolderId saveToFolder)
    {
        // The null check carries its own message text. saveToFolder is passed on unchecked.
        if (itemId == null)
        {
            throw new ArgumentNullException("itemId", "Id of a message to send cannot be null.");
        }
        awvoo();
        return RunSendMessage(itemId, saveToFolder);
    }

    private alvodor.yuwob RunSendMessage(EwsItemId itemId, EwsFolderId saveToFolder)
    {
        var closure = new cmwqu
        {
            fzbpv = itemId,
            hxhcb = saveToFolder,
            lhhax = this,
        };
        return agobe("SendMessage", closure.dwutw, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob DeleteItemAsync(EwsItemId itemId)
    {
        if (itemId == null)
        {
            throw new ArgumentNullException("itemId");
        }
        awvoo();
        // Uses the value of the session's DeleteMode property at the moment of this call; that
        // value is what the closure stores.
        return RunDeleteItem(itemId, DeleteMode);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob DeleteItemAsync(EwsItemId itemId, EwsDeleteMode mode)
    {
        if (itemId == null)
        {
            throw new ArgumentNullException("itemId");
        }
        awvoo();
        return RunDeleteItem(itemId, mode);
    }

    private alvodor.yuwob RunDeleteItem(EwsItemId itemId, EwsDeleteMode mode)
    {
        var closure = new fktga
        {
            dqydi = itemId,
            ridgp = mode,
            dphzv = this,
        };
        return agobe("DeleteItem", closure.cgjrj, xwehu.jcwbt);
    }

    /// <summary>
    /// Puts the session, item id and mode into a bg value, sets geszm to -1, and creates a builder
    /// with ywvjm.urvwo. It passes the value by ref to kikfp and returns ynzdc.fbqmn.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [alvodor.poknx(typeof(bg))]
    private alvodor.yuwob DeleteItemCoreAsync(EwsItemId itemId, EwsDeleteMode mode)
    {
        bg stateMachine = default;
        var initialState = -1;
        stateMachine.xavxb = this;
        stateMachine.schmq = itemId;
        stateMachine.snvtz = mode;
        stateMachine.ynzdc = alvodor.ywvjm.urvwo();
        stateMachine.geszm = initialState;
        alvodor.ywvjm builder = stateMachine.ynzdc;
        builder.kikfp(ref stateMachine);
        return stateMachine.ynzdc.fbqmn;
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsItemId> CopyItemAsync(EwsItemId itemId, EwsFolderId folderId)
    {
        if (itemId == null)
        {
            throw new ArgumentNullException("itemId");
        }
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunCopyItem(itemId, folderId);
    }

    private alvodor.rfkjr<EwsItemId> RunCopyItem(EwsItemId itemId, EwsFolderId folderId)
    {
        var closure = new qjrbh
        {
            zafxu = itemId,
            yptzi = folderId,
            tziod = this,
        };
        return agobe("CopyItem", closure.qzgkf, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsItemId> MoveItemAsync(EwsItemId itemId, EwsFolderId folderId)
    {
        if (itemId == null)
        {
            throw new ArgumentNullException("itemId");
        }
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunMoveItem(itemId, folderId);
    }

    private alvodor.rfkjr<EwsItemId> RunMoveItem(EwsItemId itemId, EwsFolderId folderId)
    {
        var closure = new vqjje
        {
            puhmy = itemId,
            szdty = folderId,
            farmw = this,
        };
        return agobe("MoveItem", closure.vkqly, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<byte[]> ExportItemAsync(EwsItemId itemId)
    {
        if (itemId == null)
        {
            throw new ArgumentNullException("itemId");
        }
        awvoo();
        // The server-version check comes after awvoo and reads qutrx.qigzb. Anything below
        // Exchange2010Sp1 gets an OperationFailure EwsException, and RunExportItem is never
        // reached.
        if (qutrx.qigzb < EwsExchangeVersion.Exchange2010Sp1)
        {
            throw new EwsException("Exchange servers older than 2010 SP1 (14.1.218.15) do not support 'ExportItem' action.", EwsExceptionStatus.OperationFailure);
        }
        return RunExportItem(itemId);
    }

    private alvodor.rfkjr<byte[]> RunExportItem(EwsItemId itemId)
    {
        var closure = new lbovk
        {
            ikzpj = itemId,
            xmixc = this,
        };
        return agobe("ExportItem", closure.wpbms, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsItemId> ImportItemAsync(
        EwsFolderId folderId,
        byte[] itemData)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        if (itemData == null)
        {
            throw new ArgumentNullException("itemData");
        }
        // An empty array is rejected separately from null, so only non-empty data reaches the
        // version check and RunImportItem.
        if (itemData.Length == 0)
        {
            throw new ArgumentException("Missing data to import.", "itemData");
        }
        awvoo();
        // Same version gate as ExportItemAsync: servers below Exchange2010Sp1 are refused before
        // the closure is built.
        if (qutrx.qigzb < EwsExchangeVersion.Exchange2010Sp1)
        {
            throw new EwsException("Exchange servers older than 2010 SP1 (14.1.218.15) do not support 'ImportItem' action.", EwsExceptionStatus.OperationFailure);
        }
        return RunImportItem(folderId, itemData);
    }

    private alvodor.rfkjr<EwsItemId> RunImportItem(EwsFolderId folderId, byte[] itemData)
    {
        var closure = new msawu
        {
            vlbtj = folderId,
            nisqf = itemData,
            wuyqr = this,
        };
        return agobe("ImportItem", closure.zbjrf, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderId> CopyFolderAsync(
        EwsFolderId folderId,
        EwsFolderId targetFolderId)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        if (targetFolderId == null)
        {
            throw new ArgumentNullException("targetFolderId");
        }
        awvoo();
        return RunCopyFolder(folderId, targetFolderId);
    }

    private alvodor.rfkjr<EwsFolderId> RunCopyFolder(EwsFolderId folderId, EwsFolderId targetFolderId)
    {
        var closure = new gqkng
        {
            bxdig = folderId,
            kwlmo = targetFolderId,
            mkwht = this,
        };
        return agobe("CopyFolder", closure.jltci, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderId> CreateFolderAsync(
        EwsFolderId parentId,
        string folderName)
    {
        if (parentId == null)
        {
            throw new ArgumentNullException("parentId");
        }
        if (folderName == null)
        {
            throw new ArgumentNullException("folderName");
        }
        // Null and "" give different exception types. Unlike the IsNullOrEmpty checks above, this
        // comparison only catches the exact empty string, so a name of spaces is accepted.
        if (folderName == string.Empty)
        {
            throw new ArgumentException("Folder name cannot be empty.", "folderName");
        }
        awvoo();
        return RunCreateFolder(parentId, folderName);
    }

    private alvodor.rfkjr<EwsFolderId> RunCreateFolder(EwsFolderId parentId, string folderName)
    {
        var closure = new wevsv
        {
            ipnzo = parentId,
            vvzlo = folderName,
            bnvth = this,
        };
        return agobe("CreateFolder", closure.bopof, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob DeleteFolderAsync(EwsFolderId folderId)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        return RunDeleteFolder(folderId);
    }

    private alvodor.yuwob RunDeleteFolder(EwsFolderId folderId)
    {
        var closure = new vkpkx
        {
            tucsu = folderId,
            xbhgp = this,
        };
        return agobe("DeleteFolder", closure.aqsfr, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.yuwob DeleteFolderContentAsync(EwsFolderId folderId, EwsDeleteScope scope)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        awvoo();
        // Same version gate as ExportItemAsync and ImportItemAsync. The scope is passed on without
        // any check.
        if (qutrx.qigzb < EwsExchangeVersion.Exchange2010Sp1)
        {
            throw new EwsException("Exchange servers older than 2010 SP1 (14.1.218.15) do not support 'DeleteFolderContent' action.", EwsExceptionStatus.OperationFailure);
        }
        return RunDeleteFolderContent(folderId, scope);
    }

    private alvodor.yuwob RunDeleteFolderContent(EwsFolderId folderId, EwsDeleteScope scope)
    {
        var closure = new uuaap
        {
            susal = folderId,
            upbsu = scope,
            hwxjz = this,
        };
        return agobe("DeleteFolderContent", closure.uywdj, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsFolderId> MoveFolderAsync(
        EwsFolderId folderId,
        EwsFolderId targetFolderId)
    {
        if (folderId == null)
        {
            throw new ArgumentNullException("folderId");
        }
        if (targetFolderId == null)
        {
            throw new ArgumentNullException("targetFolderId");
        }
        awvoo();
        return RunMoveFolder(folderId, targetFolderId);
    }

    private alvodor.rfkjr<EwsFolderId> RunMoveFolder(
        EwsFolderId folderId,
        EwsFolderId targetFolderId)
    {
        var closure = new vkxbb
        {
            fwxkq = folderId,
            hpxzr = targetFolderId,
            tamuj = this,
        };
        return agobe("MoveFolder", closure.hgudq, xwehu.jcwbt);
    }

    [alvodor.hhyjm(ForcePublic = true)]
    internal alvodor.rfkjr<EwsAttachmentId> AddAttachmentAsync(
        EwsItemId itemId,
        string fileName)
    {
        // Passes itemId and fileName to nfqqo with the content type fixed to
        // "application/octet-stream". No argument is checked and awvoo is not called at this
        // level.
        return nfqqo(itemId, fileName, "application/octet-stream");
    }
}
