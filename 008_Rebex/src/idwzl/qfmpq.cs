/*
 * Drives an upload to SCP by plugging the SCP command stream into the hvecm transfer engine. rlybv
 * walks a local tree from a qhyky while the engine calls back: eidew sends a directory header for
 * each folder and hrjob streams each file through irbtq. SCP nests directories by header and end
 * lines, so currentDirectory and directoryStack track the open remote folders. Every folder still
 * open gets an end line when the walk finishes. Overrides for other operations throw
 * NotSupportedException, and errors are wrapped as ScpException with OperationFailure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rebex.IO;
using Rebex.Net;
namespace idwzl
{
internal class qfmpq : hvecm
{
	private readonly Scp scp;
	private readonly irbtq protocol;
	private nnowp state;
	/// <summary>
	/// Holds the enclosing directory paths, one entry per directory header sent and not yet closed.
	/// </summary>
	private readonly Stack<string> directoryStack;
	/// <summary>
	/// Path of the open remote directory, always ending in a slash, so a prefix test on a child
	/// path works.
	/// </summary>
	private string currentDirectory;
	private readonly char[] invalidChars;
	private string remotePath;
	protected override bool gjkpy => false;
	protected override bool dquab => false;
	protected override char ckqpe => '/';
	protected override char izaou => '/';
	protected override char[] cwkdx => invalidChars;
	public qfmpq(Scp scp, irbtq protocol, nnowp state)
	{
		this.scp = scp;
		this.protocol = protocol;
		this.state = state;
		directoryStack = new Stack<string>();
		currentDirectory = "/";
		invalidChars = new char[0];
	}
	public void rlybv(string localPath, string remotePath)
	{
		this.remotePath = remotePath;
		// When swpot.xtdsb accepts the local path and the workaround setting is on, an extra
		// directory named . is opened first and closed with the others at the end.
		if (swpot.xtdsb(localPath) && scp.Settings.EnablePutFilesRemotePathWorkaround)
		{
			directoryStack.Push(currentDirectory);
			EnterDirectory(".");
		}
		mrmrk(TransferAction.Uploading, new qhyky(localPath), "/", TransferMethod.Copy, MoveMode.FolderToFolder, LinkProcessingMode.FollowLinks, ActionOnExistingFiles.ThrowException, null);
		// Closes every directory still open, innermost first, so each header the server saw is
		// matched by an end line.
		while (directoryStack.Count > 0)
		{
			LeaveDirectory();
		}
	}
	protected override string rlppt(string path)
	{
		return svbxn.hkhqh(path, aypmi, true, true);
	}
	protected override tbuhz ckztf(string path, tbuhz parent)
	{
		return null;
	}
	private void LeaveDirectory()
	{
		SendEndDirectory();
		currentDirectory = directoryStack.Pop();
	}
	private void EnterDirectory(string name)
	{
		// New remote directories are always announced with mode 0755 and length 0.
		protocol.tazla(new brscx(gngxf.ntxyv, "0755", 0L, name));
		brscx response = protocol.ccabe();
		if (response.fdcjx != gngxf.lmxog)
		{
			throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}
	}
	private void SendEndDirectory()
	{
		protocol.tazla(new brscx(gngxf.bmzya));
		brscx response = protocol.ccabe();
		if (response.fdcjx != gngxf.lmxog)
		{
			throw new ScpException("Unclassifiable SCP error.", ScpExceptionStatus.ProtocolError);
		}
	}
	protected override void eidew(string path)
	{
		string fileName = Path.GetFileName(path);
		while (true)
		{
			// Closes directories until the new path lies under the current one: from /a/b/,
			// entering /a/c closes b, falls back to /a/, pushes it and makes /a/c/ current.
			if (path.StartsWith(currentDirectory, StringComparison.Ordinal))
			{
				directoryStack.Push(currentDirectory);
				currentDirectory = currentDirectory + fileName + "/";
				break;
			}
			LeaveDirectory();
		}
		EnterDirectory(fileName);
	}
	protected override long hrjob(tbuhz source, tbuhz target, string sourcePath, string targetPath, bool option)
	{
		string fileName = Path.GetFileName(targetPath);
		// Sends the stream's current length as the header size, so bqapa fails if the file shrinks
		// before its body is sent.
		using (Stream stream = swpot.zshmt(sourcePath))
		{
			return protocol.bqapa(sourcePath, wgeaw(remotePath, targetPath, false), fileName, stream, stream.Length);
		}
	}
	protected override bool oynvp()
	{
		return true;
	}
	protected override object wblgs => null;
	protected override bool qkimp => false;
	protected override bool dhzvk => false;
	protected override bool ffmun => false;
	protected override void xvhuo(TraversingState traversingState, wsixu item)
	{
		throw new NotSupportedException();
	}
	protected override void sbyhg(TransferProgressState progressState, wsixu item, long bytesTransferred, int bytesSinceLastEvent)
	{
		throw new NotSupportedException();
	}
	protected override void ursrr(DeleteProgressState deleteState, wsixu item)
	{
		throw new NotSupportedException();
	}
	protected override void meiwf(gqtki operation)
	{
		base.meiwf(operation);
		// Forwards events only when scp.iakve is set, and only for the five operations listed; any
		// other operation stops after the base call.
		if (!scp.iakve)
		{
			return;
		}
		// The gqtki value is cast straight to the SCP batch enum, so it is read by its numeric
		// value.
		ScpBatchTransferOperation batchOperation = (ScpBatchTransferOperation)operation;
		switch (batchOperation)
		{
		case ScpBatchTransferOperation.DirectoryCreated:
		case ScpBatchTransferOperation.DirectoryProcessingStarted:
		case ScpBatchTransferOperation.FileProcessingStarted:
		case ScpBatchTransferOperation.FileTransferred:
		case ScpBatchTransferOperation.FileTransferStarting:
			scp.iefmt(ScpTransferState.Uploading, batchOperation, wgeaw(remotePath, jfdem.thyol, false), jfdem.fujga, jfdem.Item.Length, jfdem.Item.LastWriteTime.HasValue ? jfdem.Item.LastWriteTime.Value : DateTime.MinValue, jfdem.uxqlk, jfdem.mlkfx, jfdem.muhan, state);
			break;
		}
	}
	protected override void snoyg(oplix problem, tbuhz source, tbuhz target)
	{
	}
	protected override void ivvbz()
	{
	}
	protected override Exception hqdgm(Exception error)
	{
		return new ScpException(error.Message, error, ScpExceptionStatus.OperationFailure);
	}
	protected override Exception iymiw(string message)
	{
		return new ScpException(message, ScpExceptionStatus.OperationFailure);
	}
	protected override Exception mnfut(string message, Exception error, TransferProblemType problemType)
	{
		return new ScpException(message, ScpExceptionStatus.OperationFailure);
	}
	protected override long heyio(tbuhz source, tbuhz target, string sourcePath, string targetPath, long offset, long length)
	{
		throw new NotSupportedException();
	}
	protected override long niknx(tbuhz source, tbuhz target, string sourcePath, string targetPath, bool option)
	{
		throw new NotSupportedException();
	}
	protected override long vxckn(tbuhz source, tbuhz target, string sourcePath, string targetPath, long offset, long length)
	{
		throw new NotSupportedException();
	}
	protected override void kiiwd(tbuhz item, string path)
	{
		throw new NotSupportedException();
	}
	protected override tbuhz icmim(string path, bool option, tbuhz parent)
	{
		throw new NotSupportedException();
	}
	protected override int bkyjw(onyqm item, bool option)
	{
		throw new NotSupportedException();
	}
}
}
