/*
 * Tracks SSH channels this side is opening and the single global request awaiting a reply, and
 * dispatches incoming connection-layer messages. lgeet records a completion under a fresh channel
 * id before sending the open packet. The confirmation or failure branch of eekuq later removes
 * that entry and completes or faults it. pvrtb works the same way for one global request, resolved
 * by the success or failure reply. Incoming channel opens are refused by default through uqlhr,
 * and per-channel messages are routed to the channel registered under their id.
 */
using ntcst;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace ntcst
{

internal class kuzoj : mriul
{
private readonly object syncRoot;
/// <summary>
/// Channel id to the sent open packet and the completion its caller awaits; every access is under
/// syncRoot.
/// </summary>
private Dictionary<int,Tuple<xuszs,egcxi<daqgy>>>pendingChannels;
private egcxi<grmmp>pendingGlobalRequest;
public kuzoj()
:base(null,null)
{
syncRoot=new object();
pendingChannels=new Dictionary<int,Tuple<xuszs,egcxi<daqgy>>>();
}
protected override ValueTask pwjot()
{
cancelPending();
return base.pwjot();
}
private void cancelPending()
{
Dictionary<int,Tuple<xuszs,egcxi<daqgy>>>channels=pendingChannels;
// The swap to null lets only one caller drain the map; a later call sees null and returns.
if(channels==null
||(channels=Interlocked.CompareExchange(ref pendingChannels,null,channels))==null)
{
return;
}
foreach(var entry in channels.Values)
{
// The callers awaiting these completions in lgeet and pvrtb turn a TaskCanceledException into a
// connection-closed SshException.
entry.Item2.yeada();
}
channels.Clear();
egcxi<grmmp>request=pendingGlobalRequest;
if(request!=null)
{
pendingGlobalRequest=null;
request.yeada();
}
}
public async Task<T>lgeet<T>(Func<int,xuszs>createOpenPacket,Func<daqgy,xuszs,T>createResult)
{
int channelId=wzkvy();
xuszs openPacket=createOpenPacket(channelId);
jpmyd.zgtra(wktdp.qzckf,"Opening channel '{0}' (initial window size: {1}, max packet size: {2}).",openPacket.mlzcq,openPacket.oqqfx,openPacket.rvfpx);
egcxi<daqgy>completion=new egcxi<daqgy>();
Tuple<xuszs,egcxi<daqgy>>entry=new Tuple<xuszs,egcxi<daqgy>>(openPacket,completion);
// The entry is added before the packet is sent, so a quick confirmation always finds it.
lock(syncRoot)
{
pendingChannels.Add(channelId,entry);
}
try
{
await jpmyd.gezqh(openPacket).ConfigureAwait(false);
// Resolved by eekuq: meghd on confirmation, bjvoe with an SshException on failure.
daqgy channel=await completion.blekm.ConfigureAwait(false);
return createResult(channel,openPacket);
}
catch(TaskCanceledException)
{
throw new SshException(true,fkgzs.lgfsm,"The connection was closed by the server.");
}
}
public async Task<grmmp>pvrtb(qkiyg request)
{
// Only one request may be outstanding, because SSH global replies carry no id and are matched to
// the pending one.
if(pendingGlobalRequest!=null)
{
throw new InvalidOperationException("Another global request is pending.");
}
egcxi<grmmp>completion=new egcxi<grmmp>();
pendingGlobalRequest=completion;
try
{
await jpmyd.gezqh(request).ConfigureAwait(false);
grmmp response=await completion.blekm.ConfigureAwait(false);
pendingGlobalRequest=null;
return response;
}
catch(TaskCanceledException)
{
throw new SshException(true,fkgzs.lgfsm,"The connection was closed by the server.");
}
}
/// <summary>
/// The channel is registered before the confirmation is sent; if sending throws, the finally block
/// releases the id through nxenh.
/// </summary>
protected async ValueTask<daqgy>tuhcl(xuszs openPacket,uint windowSize,uint maxPacketSize)
{
jpmyd.atrrc(wktdp.qzckf,"Creating channel {0}.",openPacket.lctbc);
int channelId=wzkvy();
daqgy channel=null;
bool confirmed=false;
try
{
tkkpw confirmation=new tkkpw(openPacket.lctbc,channelId,windowSize,maxPacketSize);
channel=new daqgy(jpmyd,this,openPacket,confirmation,false);
fveje(channelId,channel);
await jpmyd.gezqh(confirmation).ConfigureAwait(false);
confirmed=true;
return channel;
}
finally
{
if(!confirmed)
{
nxenh(channelId);
}
}
}
protected async ValueTask oinfv(xuszs openPacket,SSH_OPEN_RESULT reason,string description)
{
ybwev failure=new ybwev(openPacket.lctbc,reason,description);
await jpmyd.gezqh(failure).ConfigureAwait(false);
}
protected virtual ValueTask uqlhr(xuszs openPacket)
{
return oinfv(openPacket,SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED,"Request rejected.");
}
protected internal override void sosxl(ahwmh packet)
{
base.sosxl(packet);
}
protected internal override ValueTask eekuq(ajuko messageType,nbuvr reader,int length)
{
switch(messageType)
{
case ajuko.ncpcj:
{
qkiyg request=new qkiyg(reader);
// A failure reply is sent only when nygcn is set; otherwise the request is dropped silently.
if(request.nygcn)
{
mtmyq failure=new mtmyq();
return jpmyd.gezqh(failure);
}
return lsvcx.dxpjj;
}
case ajuko.hgyem:
{
if(pendingGlobalRequest==null)
{
throw new SshException(true,fkgzs.evpgf,"Received unexpected SSH_MSG_REQUEST_SUCCESS packet.");
}
grmmp response=new grmmp(reader);
pendingGlobalRequest.pimro(response);
return lsvcx.dxpjj;
}
case ajuko.ooife:
{
if(pendingGlobalRequest==null)
{
throw new SshException(true,fkgzs.evpgf,"Received unexpected SSH_MSG_REQUEST_FAILURE packet.");
}
new mtmyq(reader);
pendingGlobalRequest.pimro(null);
return lsvcx.dxpjj;
}
case ajuko.szohc:
{
tkkpw confirmation=new tkkpw(reader);
int channelId=confirmation.tkaam;
daqgy channel;
// A confirmation is accepted only for an id that hionr knows but that has no channel yet.
if(!hionr(channelId,out channel))
{
throw new SshException(true,fkgzs.evpgf,iifix.vktme("Received packed {0} for channel {1} that does not exist.",ufevo.kusuy(messageType),channelId)).OnlyLogMessage();
}
if(channel!=null)
{
throw new SshException(true,fkgzs.evpgf,iifix.pwsfm("Channel {0} is already active.",channelId));
}
Tuple<xuszs,egcxi<daqgy>>entry;
lock(syncRoot)
{
// The indexer throws KeyNotFoundException if no open is pending under this id.
entry=pendingChannels[channelId];
pendingChannels.Remove(channelId);
}
// Passes true here, where tuhcl passes false for channels opened by the peer.
channel=new daqgy(jpmyd,this,entry.Item1,confirmation,true);
fveje(channelId,channel);
entry.Item2.meghd(channel);
return lsvcx.dxpjj;
}
case ajuko.ojuru:
{
ybwev failure=new ybwev(reader);
int channelId=failure.wkniu;
daqgy channel;
if(!hionr(channelId,out channel))
{
throw new SshException(true,fkgzs.evpgf,iifix.vktme("Received packed {0} for channel {1} that does not exist.",ufevo.kusuy(messageType),channelId)).OnlyLogMessage();
}
if(channel!=null)
{
throw new SshException(true,fkgzs.evpgf,iifix.pwsfm("Channel {0} is already active.",channelId));
}
// The id is released before the waiting caller is faulted.
nxenh(channelId);
Tuple<xuszs,egcxi<daqgy>>entry;
lock(syncRoot)
{
entry=pendingChannels[channelId];
pendingChannels.Remove(channelId);
}
entry.Item2.bjvoe(new SshException(false,fkgzs.evpgf,failure.ToString()));
return lsvcx.dxpjj;
}
case ajuko.unfye:
{
xuszs openPacket=new xuszs(reader);
return uqlhr(openPacket);
}
case ajuko.qufcm:
case ajuko.gkvly:
case ajuko.anhlc:
case ajuko.mwpzb:
case ajuko.kmcmd:
case ajuko.cpfzm:
case ajuko.ybzfk:
case ajuko.mwmsm:
{
int channelId;
try
{
// The first field of each of these messages is the recipient channel id; a parse error becomes an
// SshException.
channelId=reader.mfyfg();
}
catch(PacketStreamException ex)
{
throw new SshException(false,fkgzs.evpgf,iifix.pwsfm("Error while parsing channel packet {0}.",ufevo.kusuy(messageType)),ex);
}
hionr(channelId,out daqgy channel);
if(channel==null)
{
throw new SshException(true,fkgzs.evpgf,iifix.vktme("Received packed {0} for channel {1} that does not exist.",ufevo.kusuy(messageType),channelId)).OnlyLogMessage();
}
ValueTask processing=channel.wftrs(messageType,reader,length);
// A kmcmd message, or processing that is still running, canceled or faulted, goes through xsqlu. A
// processing task that finished normally returns the completed value directly.
if(messageType!=ajuko.kmcmd
&&processing.IsCompleted
&&!processing.IsCanceled
&&!processing.IsFaulted)
{
return lsvcx.dxpjj;
}
return xsqlu(processing,messageType,channelId);
}
default:
throw new SshException(true,fkgzs.evpgf,iifix.pwsfm("Received unknown packet {0}.",messageType));
}
}
}
}
