/*
 * Adapts the batch-transfer base ZE to one SFTP session: it queues transfers and deletions, then
 * lists, creates, uploads, downloads and deletes remote items through the Sftp object. Every
 * remote call receives fjmFtp, whose O flag JZ checks to abort with OperationAborted. SFTP
 * failures with ProtocolError status are wrapped in Rebex.IO.EE with a message naming the path;
 * uploads and downloads also wrap OperationFailure, and other statuses are rethrown unchanged.
 * Problem and state events go to the Sftp object only while its QO or SO flag is set.
 */
using System;

using System.Collections.Generic;

using System.IO;

using Rebex.IO;


namespace Rebex.Net
{


  // Implementation of object for file transfers.

  internal class DBM: ZE

  {



    // This class is instantiated only if we are doing "batch transfer"

    // (recursive upload/download) - downloading/uploading directory

    // structure needs sftp connection.



    private Sftp sftp;

    /// <summary>
    /// Passed to each Sftp call made here; its O flag signals abort, and GG exposes its D value.
    /// </summary>
    private JJM fjmFtp = null;

    /// <summary>
    /// Cache for IZ, filled on first read and reused afterwards.
    /// </summary>
    private char[] separators = null;

    /// <summary>
    /// Set once the server returned no checksum for either query; after that RE reports None, so PG
    /// skips the preferred-algorithm query.
    /// </summary>
    private bool m_bRecheckChecksumAlgorithm;



    public DBM(Sftp sftp, JJM ftp)

    {

      this.sftp = sftp;

      fjmFtp = ftp;

    }



    // Adds items to the transfer queue.



    public void QN(TransferAction transferAction, Rebex.IO.C transfer, string path,

      TransferMethod method, MoveMode moveMode, LinkProcessingMode linkMode,

      ActionOnExistingFiles actionOnExisting)

    {



      // The transfer is wrapped in a Rebex.IO.J before the base queues it; the last base argument
      // is always null here.
      base.QN(transferAction, new Rebex.IO.J(transfer), path, method, moveMode, linkMode, actionOnExisting, null);



    }



    // Creates the list of files to delete.



    public SftpItemCollection FM(Rebex.IO.C source, LinkProcessingMode linkMode)
    {

      // Reuses the base queue with TransferAction.Deleting and zeros for method, move mode and
      // existing-file action, which fills this.M with the items found.
      base.QN(TransferAction.Deleting, new Rebex.IO.J(source), null, 0, 0, linkMode, 0, null);



      SftpItemCollection items = new SftpItemCollection();

      items.UsePath = true;

      // Walks M from the end, so items are returned in the reverse of the order the base queued
      // them.
      for (int i = this.M.Count - 1; i >= 0; i--)

      {

        Rebex.IO.B item = this.M[i].J;


        // For a link, its OriginalLink object is added instead of B.
        SftpItem deleteItem = (item.IsLink ? item.OriginalLink : item.B) as SftpItem;

        items.Add(deleteItem);

      }

      return items;

    }





    protected override char YZ

    {

      get { return '/'; }

    }



    /// <summary>
    /// Backslash only for servers reported as Windows, so YZ and UZ differ just in that case.
    /// </summary>
    protected override char UZ

    {

      get { return (sftp.ServerType == SftpServerType.Windows) ? '\\' : '/'; }

    }



    // Builds the list of path separators once.

    // Includes the normal slash and the server's separator (and colon and wildcard chars).



    protected override char[] IZ

    {

      get

      {

        if (separators == null)

        {

          int preLen = Sftp.ZN.Length;



          // The separator set depends on ServerType when it is first built. With a ZN of length n,
          // the array holds n + 4 characters when YZ equals UZ and n + 5 otherwise; for n = 2 on a
          // Windows server that is seven: the two ZN characters, '*', '?', ':', '/' and '\\'.
          separators = new char[preLen +

            ((YZ == UZ) ? 4 : 5)];

          System.Array.Copy(Sftp.ZN, 0, separators, 0, preLen);

          separators[preLen] = '*'; // wildcards

          separators[preLen + 1] = '?';

          separators[preLen + 2] = ':'; // drive letters

          separators[preLen + 3] = YZ;



          if (YZ != UZ)

          {

            separators[preLen + 4] = UZ;

          }

        }



        return separators;

      }

    }

    protected override bool MZ

    {

      get { return true; }

    }



    protected override Rebex.TimeComparisonGranularity VE

    {

      get { return sftp.Settings.TimeComparisonGranularity; }

    }



    protected override bool JE

    {

      get { return sftp.Settings.RecheckItemExistence; }

    }

    /// <summary>
    /// The session counts as usable only in the Ready state.
    /// </summary>
    protected override bool AZ()
    {

      return (sftp.State == SftpState.Ready);

    }



    protected override string FZ(string path)

    {

      return sftp.VUE(path, true);

    }





    protected override void JZ()

    {

      if (fjmFtp.O)

      {

        throw new SftpException("The operation was aborted.", null,

          SftpExceptionStatus.OperationAborted);

      }

    }



    /// <summary>
    /// Turns an aborted SFTP failure carried as an inner exception into a new SftpException built
    /// from it; a null argument, or any other inner exception, yields null.
    /// </summary>
    protected override Exception BZ(Exception ex)

    {

      if (ex == null)

      {

        return null;

      }



      SftpException sftpEx =
        ex.InnerException as SftpException;

      // The object cast compares references without any user-defined operator.
      if ((object)sftpEx != null

        && sftpEx.Status == SftpExceptionStatus.OperationAborted)

      {

        return new SftpException(sftpEx);

      }



      return null;

    }



    /// <summary>
    /// Returns true when the checksum of the local item, computed with the algorithm the server
    /// used, equals the server's checksum of remoteItem; it throws when no checksum can be
    /// obtained.
    /// </summary>
    protected override bool PG(Rebex.IO.B item, Rebex.IO.B remoteItem)

    {

      // Set just before the local calculation, so a failure after that point is reported as local
      // rather than remote.
      bool localChecksum = false;


      Exception exception = null;
      ChecksumAlgorithm checksumAlgorithm;



      try

      {

        // First we try to expedite the process by getting a server to calculate the checksum.

        checksumAlgorithm = RE;

        Checksum? remoteChecksum = null;

        // RE is None when the setting says so or after an earlier attempt failed, and then only
        // the any-algorithm query below runs.
        if (checksumAlgorithm != ChecksumAlgorithm.None)

        {

          // Obtaining checksum from the server is preferred to calculating it locally.

          remoteChecksum = sftp.YR(remoteItem.Path, new string[] { Rebex.Security.Cryptography.YI.J(checksumAlgorithm) }, 0L, 0L, false, fjmFtp);

        }

        // If the server can not calculate the checksum with the preferred algorithm,

        // we ask it for a checksum using any supported algorithm.

        if ((string)remoteChecksum == null)

        {

          // Second query offers the whole list from YI.B(), letting the server pick any algorithm
          // it supports.
          remoteChecksum = sftp.YR(remoteItem.Path, Rebex.Security.Cryptography.YI.B(), 0L, 0L, false, fjmFtp);

        }



        if ((string)remoteChecksum != null)

        {

          localChecksum = true;

          // Both sides are compared as strings, using the algorithm found in the server's result.
          return ((string)Rebex.IO.LocalItem.GetChecksum(item.Path, remoteChecksum.Value.Algorithm) == (string)remoteChecksum.Value);

        }

        // No checksum came back, so later calls skip the preferred algorithm; control falls
        // through to the throw with no inner exception and the remote path.
        m_bRecheckChecksumAlgorithm = true;

      }

      catch (FileNotFoundException ex)

      {

        exception = ex;

      }

      catch (SftpException ex)

      {

        exception = ex;

      }





      // Reached after a caught FileNotFoundException or SftpException, or when the server supplied
      // no checksum; other exception types propagate unchanged.
      throw new Rebex.IO.EE(

        String.Format(

        "Cannot calculate checksum of {0} file ('{1}').",

        (localChecksum ? "local" : "remote"),
         (localChecksum ? item.Path : remoteItem.Path)

      ), exception);

    }





    protected override ChecksumAlgorithm RE

    {

      get { return m_bRecheckChecksumAlgorithm ? ChecksumAlgorithm.None : sftp.Settings.PreferredChecksumAlgorithm; }

    }



    protected override void EG(string message, params object[] args)

    {

      sftp.LQ(LogLevel.Debug, "Batch", message, args);

    }



    /// <summary>
    /// Unlike the two-argument SZ override, this path passes allowNonExisting through and asks SIE
    /// to unwind links.
    /// </summary>
    protected override Rebex.IO.B KZ(string name, bool allowNonExisting, Rebex.IO.B prevItem)

    {

      return SZ(name, prevItem, allowNonExisting, true);

    }



    // Gets information about a particular remote item.



    protected override Rebex.IO.B SZ(string name, Rebex.IO.B prevItem)

    {

      return SZ(name, prevItem, false, false);

    }



    private Rebex.IO.B SZ(string name, Rebex.IO.B prevItem, bool allowNonExisting,

      bool unwindLinks)

    {

      try

      {

        // Trailing KG characters are trimmed, so "dir/" becomes "dir"; if trimming leaves nothing,
        // as with "/", the original name is used.
        string itemName = name.TrimEnd(base.KG);

        if (itemName.Length == 0)

        {

          itemName = name;

        }

        SftpItem item = sftp.SIE(itemName, allowNonExisting, unwindLinks,

          false, fjmFtp);

        // Null is returned as is, which lets callers tell an allowed missing item from an error.
        if ((object)item == null)

        {

          return null;

        }



        // The stored path is built from prevItem and the name reported by the server, not from the
        // name argument.
        string itempath = base.MN(prevItem, item.Name);



        item.HE(name, itempath);



        return new Rebex.IO.B(item, itempath, name);

      }

      catch (SftpException ex)

      {

        // Only ProtocolError is wrapped; every other status, such as an abort, is rethrown
        // unchanged.
        if (ex.Status == SftpExceptionStatus.ProtocolError)

        {

          throw new Rebex.IO.EE(ex);

        }

        throw;

      }

    }



    /// <summary>
    /// Lists one remote directory and returns how many items the server listed, counting files
    /// later rejected by the mask.
    /// </summary>
    protected override int WZ(Rebex.IO.PE pathInfo, bool callHandler)

    {

      string remoteDirPath;
      System.Text.RegularExpressions.Regex wildcardFilter;

      SftpItemCollection items;



      try

      {

        // A path of "." is handed to PIE as null.
        if (pathInfo.PE == ".") 
          remoteDirPath = null;
        else

          remoteDirPath = pathInfo.PE;



        // PIE returns the directory part and, through wildcardFilter, a filter for any wildcard
        // part; WV applies that filter while listing.
        remoteDirPath = sftp.PIE(remoteDirPath, out wildcardFilter);



        items = sftp.WV(remoteDirPath, wildcardFilter, fjmFtp

          , U);

      }

      catch (SftpException se)

      {

        if (se.Status == SftpExceptionStatus.ProtocolError)

        {

          string message = "Error when retrieving items from a remote directory ('{0}'). {1}";
          object[] handler = new object[2];
          handler[0] = pathInfo.PE;
          handler[1] = se.Message;

          message = YD.EE(message, handler);

          throw new Rebex.IO.EE(message, se);

        }

        else

        {

          throw;

        }

      }



      // Report each item found to the handler, if any.



      if (callHandler)

      {

        for (int i = 0; i < items.Count; i++)

        {

          SftpItem item = items[i];



          string path;

          string name;



          base.YN(pathInfo.PE, item.Name, out name, out path);



          // Directories and links are always reported; files only when pathInfo.B.EE matches the
          // name with MatchFilesShallow.
          if (!item.IsFile || pathInfo.B.EE(name, I, FileSetMatchMode.MatchFilesShallow))

          {

            item.HE(name, path);


            base.UN(pathInfo, new Rebex.IO.B(item, path, name));

          }

        }

      }



      return items.Count;

    }




    protected override Exception LZ(string message)

    {

      return new SftpException(message, SftpExceptionStatus.OperationFailure);
    }

    /// <summary>
    /// The new exception is OperationAborted for UserCancel; otherwise it keeps the SFTP status, or
    /// OperationFailure when ex is not an SftpException.
    /// </summary>
    protected override Exception DZ(string message, Exception ex, TransferProblemType problemType)

    {

      SftpException trEx;



      SftpException sftpEx = ex as SftpException;

      if ((object)sftpEx != null)

        trEx = new SftpException(sftpEx, message,

        problemType == TransferProblemType.UserCancel ? SftpExceptionStatus.OperationAborted : sftpEx.Status);

      else
       trEx = new SftpException(message, ex,
 problemType == TransferProblemType.UserCancel ? SftpExceptionStatus.OperationAborted :
 SftpExceptionStatus.OperationFailure);



      // Attaches the problem type and the current remote and local paths from U.
      trEx.XE(problemType, this.U.RemotePath, this.U.LocalPath);

      return trEx;

    }



    protected override void CZ(string remotePath)

    {

      try

      {



        sftp.CreateDirectory(remotePath);



      }

      catch (SftpException ex)

      {

        if (ex.Status == SftpExceptionStatus.ProtocolError)

        {

          string message = "Cannot create remote directory ('{0}'). {1}";
          object[] handler = new object[2];
          handler[0] = remotePath;
          handler[1] = ex.Message;
          message = YD.EE(message, handler);

          throw new Rebex.IO.EE(message, ex);

        }

        throw;
      }


    }



    protected override long TZ(Rebex.IO.B remoteItem, Rebex.IO.B item, string localPath, string remotePath, bool isLink)

    {

      // A whole-file upload uses BPY.L with zero offset and length, while the ranged overload uses
      // BPY.N; MIE takes length before offset.
      return TZ(BPY.L, localPath, remotePath, 0, 0);

    }



    protected override long TZ(Rebex.IO.B remoteItem, Rebex.IO.B item, string localPath, string remotePath, long offset, long length)

    {

      return TZ(BPY.N, localPath, remotePath, offset, length);

    }



    private long TZ(BPY transferMethod, string localPath, string remotePath, long offset, long length)

    {
      try

      {

        return sftp.MIE(transferMethod, fjmFtp, remotePath, localPath, length, offset, -1, this.U);

      }
      catch (System.IO.IOException ioEx)
      {
        // An IOException here is reported against the local path as a read failure.
        string message = "Cannot read file ('{0}'). {1}";
        object[] handler = new object[2];
        handler[0] = localPath;
        handler[1] = ioEx.Message;

        message = YD.EE(message, handler);

        throw new Rebex.IO.EE(message, ioEx);
      }

      catch (SftpException sftpEx)

      {

        // Only ProtocolError and OperationFailure are wrapped; other statuses, such as an abort,
        // are rethrown unchanged.
        if (sftpEx.Status != SftpExceptionStatus.ProtocolError

          && sftpEx.Status != SftpExceptionStatus.OperationFailure)

        {
          throw;
        }

        string message = "Cannot upload file ('{0}'). {1}";
        object[] handler = new object[2];
        handler[0] = localPath;
        handler[1] = sftpEx.Message;
        message = YD.EE(message, handler);

        throw new Rebex.IO.EE(message, sftpEx);

      }
    }



    protected override long VZ(Rebex.IO.B remoteItem, Rebex.IO.B item, string remotePath, string localPath, bool isLink)

    {

      // A whole-file download uses FileMode.Create, which truncates an existing local file; the
      // ranged overload uses OpenOrCreate, which keeps existing content so a part can be written
      // at offset.
      return VZ(FileMode.Create, remotePath, localPath, 0, 0);
    }



    protected override long VZ(Rebex.IO.B remoteItem, Rebex.IO.B item, string remotePath, string localPath, long offset, long length)

    {

      return VZ(FileMode.OpenOrCreate, remotePath, localPath,

        offset, length);

    }



    private long VZ(FileMode fileMode, string remotePath, string localPath,

     long offset, long length)

    {

      try

      {

        return sftp.YIE(fileMode, fjmFtp, remotePath, localPath, offset, length, -1, this.U);

      }

      catch (IOException ioEx)

      {

        string message = "Cannot write file ('{0}'). {1}";
        object[] handler = new object[2];
        handler[0] = localPath;
        handler[1] = ioEx.Message;

        message = YD.EE(message, handler);

        throw new Rebex.IO.EE(message, ioEx);

      }

      catch (SftpException sftpEx)

      {

        if (sftpEx.Status != SftpExceptionStatus.ProtocolError

          && sftpEx.Status != SftpExceptionStatus.OperationFailure)

        {

          throw;
        }

        // SFTP errors name the remote path here, while local IOExceptions above name the local
        // path.
        string message = "Cannot download file ('{0}'). {1}";
        object[] handler = new object[2];
        handler[0] = remotePath;
        handler[1] = sftpEx.Message;

        message = YD.EE(message, handler);

        throw new Rebex.IO.EE(message, sftpEx);



      }
    }



    protected override void RZ(Rebex.IO.B remoteItem, string remotePath)

    {



      // Delete file or directory.



      try

      {

        // Files and links are removed with SR, everything else with AR.
        if (remoteItem.IsFile || remoteItem.IsLink)

        {

          sftp.SR(fjmFtp, remotePath, U);

        }

        else
      {
        sftp.AR(fjmFtp, remotePath, U);

      }





      }

      catch (SftpException sftpEx)

      {

        if (sftpEx.Status == SftpExceptionStatus.ProtocolError)

        {

          string message = "Cannot delete remote {2} ('{0}'). {1}";
          object[] handler = new object[3];
          handler[0] = remotePath;
          handler[1] = sftpEx.Message;
          handler[2] = remoteItem.IsFile ? "file" : "directory";
          message = YD.EE(message, handler);

          throw new Rebex.IO.EE(message, sftpEx);

        }

        else

        {
          throw;

        }

      }

    }



    // Raised when a problem is detected.



    protected override void ZG(Rebex.IO.UE args,

      Rebex.IO.B item, Rebex.IO.B localItem)

    {

      // Nothing is raised unless QO is set, leaving args as the base filled it.
      if (sftp.QO)

      {

        // The base arguments are converted by HE.D into a dictionary to build the public event
        // arguments.
        SftpProblemDetectedEventArgs sftpArgs = new SftpProblemDetectedEventArgs(

          (Dictionary<int, object>)Rebex.IO.HE.D(args));



        sftp.PD(sftpArgs, fjmFtp);



        // The handler's reaction, overwrite condition and new name are copied back so the base
        // acts on them.
        args.Reaction = Rebex.IO.HE.I(sftpArgs.Reaction, sftpArgs.OverwriteCondition);

        args.NewName = sftpArgs.NewName;



        sftp.VO(args, fjmFtp);

      }

    }



    protected override void XG(Rebex.IO.GE state)

    {

      // Base handling runs first, before the event is forwarded.
      base.XG(state);



      if (sftp.SO)

      {

        // DataBlockProcessed states are not forwarded to RO.
        if (state != Rebex.IO.GE.DataBlockProcessed)

          sftp.RO(state, U, fjmFtp);
      }

    }



    protected override object GG { get { return fjmFtp.D; } }

    protected override bool NG { get { return sftp.WO; } }

    protected override bool MG { get { return sftp.AO; } }

    protected override bool YG { get { return sftp.LO; } }



    /// <summary>
    /// UG, IG and HG forward their context to the Sftp object together with fjmFtp.
    /// </summary>
    protected override void UG(object context) { sftp.ZD(context, fjmFtp); }

    protected override void IG(object context) { sftp.MD(context, fjmFtp); }

    protected override void HG(object context) { sftp.UD(context, fjmFtp); }




  }

}
