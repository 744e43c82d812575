/*
 * Runs several asynchronous Ews operations as resumable state machines. Each machine starts in
 * state -1 and makes one or two awaited calls on the session. If an awaiter is not yet done, the
 * machine stores the awaiter (and any session it needs later), records a state number, hands
 * itself to its builder to be resumed, and returns. On resumption, the stored state selects the
 * saved awaiter again. Success or failure then sets state -2 and completes the builder with a
 * result or the caught exception. Small holder classes keep the call arguments, create and start
 * their machine, and return the builder's pending value.
 */
using System;
using System.Collections.Generic;
using Rebex.Mail;
using Rebex.Mime;

namespace Rebex.Net
{

	public partial class Ews : NetworkSession, alvodor.abocv, IDisposable, alvodor.grlhf
	{

		#region INTERNAL

		private sealed partial class lakyh
		{

			internal partial struct ay : alvodor.yoils
			{

				/// <summary>
				/// Three entry states are possible. Any value other than 0 or 1 is a fresh start:
				/// build the header entries, send the create request, then delete the created item.
				/// State 0 resumes after the create call, and state 1 resumes after the delete
				/// call. Each suspension returns early, and the next call to this method picks up
				/// at the matching step.
				/// </summary>
				void alvodor.yoils.edzqi()
				{
					try
					{
						// Read once so the branches below stay consistent even though the field is
						// overwritten before each suspension and on resumption.
						int currentState = this.ppmge;
						bool hasHeaders = true;
						// The entry list is built only on a fresh start. On resumption (state 0 or
						// 1) the list and the item wrapper already exist from the earlier pass and
						// must not be replaced.
						if (currentState != 0 && currentState != 1)
						{
							this.pbdrw = new alvodor.xirjv();
							this.ndibk = new List<alvodor.smwix>();
							foreach (string headerName in this.zjntt.pgdsm)
							{
								// Every header name in zjntt.pgdsm gets one entry with the same
								// fixed settings. Only nlroh and the text differ. For the header
								// name "X-A", mhehj becomes "Provision X-A value".
								alvodor.smwix update = new alvodor.smwix();
								update.lkbnh = new alvodor.xfunq();
								update.lkbnh.slegx = alvodor.hweyj.ylpvf;
								update.lkbnh.zwwme = true;
								update.lkbnh.mkcqz = alvodor.noyhf.vjqpl;
								update.lkbnh.nlroh = headerName;
								update.mhehj = alvodor.bhyyi.koaov("Provision {0} value", (object)headerName);
								this.ndibk.Add(update);
							}
							// With no header names there is nothing to send. The machine logs at
							// Debug level and falls through to normal completion without any
							// server call.
							if (this.ndibk.Count == 0)
							{
								this.zjntt.utkuk.xkixc(LogLevel.Debug, "EWS", "Obtained no X-Header, nothing to prepare on server.");
								hasHeaders = false;
							}
						}
						if (hasHeaders)
						{
							alvodor.xnvxc deleteAwaiter;
							// State 1 skips the create step entirely, because the create response
							// was already consumed before the delete was awaited.
							if (currentState != 1)
							{
								Ews session;
								alvodor.hkbtw<alvodor.dbcqw> createAwaiter;
								if (currentState != 0)
								{
									// The collected entries become the item's qxkca array. The
									// item is then wrapped as the single element of the request's
									// vvqec array, so exactly one item is created per run.
									this.pbdrw.qxkca = this.ndibk.ToArray();
									this.nnmpo = new alvodor.scuaw();
									this.nnmpo.ukceq = "user@example.org";
									this.pbdrw.wufpi = new alvodor.scuaw[]
									{
										this.nnmpo
									};
									this.tphrs = new alvodor.krdhp();
									this.tphrs.nozco = alvodor.cgkuk.ssjrz;
									this.tphrs.ageiz = true;
									this.tphrs.ffclv = new alvodor.heegj();
									this.tphrs.ffclv.vvqec = new alvodor.svmgk[]
									{
										this.pbdrw
									};
									// The session is kept in a local so it survives the await. If
									// the call suspends, it is copied into joetg, because locals
									// are lost when this method returns.
									session = this.zjntt.utkuk;
									alvodor.hkbtw<alvodor.dbcqw> createTask = alvodor.zytrz.jspmz<alvodor.dbcqw>(this.zjntt.utkuk.vnsiq.jxdcf(this.tphrs),
										false);
									createAwaiter = createTask.sjrnw();
									if (!createAwaiter.pohby)
									{
										// The state is set to 0 and the awaiter saved before
										// handing off, so the resumed call takes the state-0
										// branch and reads the same awaiter back.
										this.joetg = session;
										this.ppmge = 0;
										this.ticsf = createAwaiter;
										this.gubnz.yvjvu(ref createAwaiter, ref this);
										return;
									}
								}
								else
								{
									// The session and awaiter are restored from fields, then the
									// fields are cleared so the machine does not keep them alive.
									// State -1 marks the machine as running again.
									session = (Ews)this.joetg;
									this.joetg = null;
									createAwaiter = this.ticsf;
									this.ticsf = default(alvodor.hkbtw<alvodor.dbcqw>);
									this.ppmge = -1;
								}
								// Reading the awaiter's result is where a failed create surfaces
								// as an exception, caught below. The response passes through
								// todjh, and vtlfd picks an item from its qdrtw.
								alvodor.dbcqw createResponse = createAwaiter.ngcgv();
								createAwaiter = default(alvodor.hkbtw<alvodor.dbcqw>);
								this.hljns = session.todjh<alvodor.ibtve>(createResponse);
								this.bcqef = Ews.vtlfd<alvodor.svmgk>(this.hljns.qdrtw);
								// The created item's id is rebuilt from its jmnuq pair and
								// immediately deleted permanently, so the item exists on the
								// server only between these two calls.
								this.mtwcw = new EwsItemId(this.bcqef.jmnuq.ulfaw, this.bcqef.jmnuq.dcvox);
								alvodor.xnvxc deleteTask = alvodor.zytrz.isgwb(this.zjntt.utkuk.tdull(this.mtwcw, EwsDeleteMode.Permanent),
									false);
								deleteAwaiter = deleteTask.reeum();
								if (!deleteAwaiter.ivqaw)
								{
									// State 1 plus the saved delete awaiter lets the next call
									// skip straight to reading the delete result.
									this.ppmge = 1;
									this.dcolb = deleteAwaiter;
									this.gubnz.yvjvu(ref deleteAwaiter, ref this);
									return;
								}
							}
							else
							{
								deleteAwaiter = this.dcolb;
								this.dcolb = default(alvodor.xnvxc);
								this.ppmge = -1;
							}
							// Reading the delete result lets a failed delete raise here. Its value
							// is not otherwise used.
							deleteAwaiter.lpqby();
							deleteAwaiter = default(alvodor.xnvxc);
						}
					}
					catch (Exception ex)
					{
						// Any exception from any step ends the machine in state -2 and goes to the
						// builder instead of propagating to the caller of this method.
						this.ppmge = -2;
						this.gubnz.bxxiv(ex);
						return;
					}
					this.ppmge = -2;
					// The builder is completed with Ews.setji in every successful path, including
					// the early exit when there are no header names.
					this.gubnz.wtzod(Ews.setji);
				}
				/// <summary>
				/// Forwards the machine reference to the builder. Nothing in this struct reads or
				/// changes it.
				/// </summary>
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.gubnz.vehdf(p0);
				}
			}
		}

		#endregion


		#region INTERNAL

		/// <summary>
		/// Holds the arguments for one save call: session, message, folder and an optional date.
		/// zdeyh turns them into a running state machine whose value completes when the save
		/// finishes.
		/// </summary>
		private sealed class uvyzm
		{
			public Ews bhuap;
			public Rebex.Mail.MailMessage iohmi;
			public EwsFolderId nnbqa;
			public Nullable<DateTime> pihck;

			#region STATE MACHINES

			[System.Diagnostics.DebuggerStepThrough()]
			[alvodor.poknx(typeof(uvyzm.az))]
			public alvodor.rfkjr<object> zdeyh()
			{
				// The machine gets this holder as its closure and starts in state -1. The builder
				// is started through a local copy, and the returned kfubk is the value the caller
				// waits on.
				uvyzm.az stateMachine = new uvyzm.az();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<object>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<object> currentVariable = stateMachine.builder;
				currentVariable.zzptb<uvyzm.az>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct az : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<object> builder;
				public Ews.uvyzm closure;
				private alvodor.xnvxc pendingAwaiter;


				/// <summary>
				/// State 0 means resuming after the save. Any other value starts the save with the
				/// closure's message, folder and date, passed unchanged to dpxps.
				/// </summary>
				void alvodor.yoils.edzqi()
				{
					try
					{
						int currentState = this.state;
						alvodor.xnvxc awaiter;
						if (currentState != 0)
						{
							alvodor.xnvxc saveTask = alvodor.zytrz.isgwb(this.closure.bhuap.dpxps(this.closure.iohmi, this.closure.nnbqa, this.closure.pihck),
								false);
							awaiter = saveTask.reeum();
							// If the save has not finished yet, the machine records state 0 and
							// the awaiter and returns. The builder calls back into this method
							// later.
							if (!awaiter.ivqaw)
							{
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.xnvxc);
							this.state = -1;
						}
						// Reading the result makes a failed save raise here, so it reaches the
						// catch and is passed to the builder.
						awaiter.lpqby();
						awaiter = default(alvodor.xnvxc);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					this.builder.wtzod(Ews.setji);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion

		}

		#endregion




		#region INTERNAL

		/// <summary>
		/// Performs an upload with its arguments stored directly in the struct rather than in a
		/// holder class. It uses a builder of type ywvjm, which completes through vgbjc with no
		/// result value and reports failures through vkilw.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(
			System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct ba : alvodor.yoils
		{
			public int wbcle;
			public alvodor.ywvjm jgsnj;
			public Ews lbfax;
			public Rebex.Mail.MailMessage ekddt;
			public EwsFolderId tieub;
			public Nullable<DateTime> htqaq;

			public alvodor.cgkuk mdwtr;

			private alvodor.hkbtw<alvodor.ibtve> pendingAwaiter;


			void alvodor.yoils.edzqi()
			{
				try
				{
					int currentState = this.wbcle;
					alvodor.hkbtw<alvodor.ibtve> awaiter;
					if (currentState != 0)
					{
						// The mode defaults to oaowc and switches to sceqh only when no folder is
						// given. The mode is kept in a field so it is still available if the
						// machine is resumed.
						this.mdwtr = alvodor.cgkuk.oaowc;
						if (this.tieub == null)
						{
							this.mdwtr = alvodor.cgkuk.sceqh;
						}
						// The mail message is converted to a MIME message before upload. Any
						// conversion error is thrown inside the try and reported through the
						// builder.
						alvodor.hkbtw<alvodor.ibtve> uploadTask = alvodor.zytrz.jspmz<alvodor.ibtve>(this.lbfax.eoqij(this.tieub, this.ekddt.ToMimeMessage(), this.mdwtr, this.htqaq),
							false);
						awaiter = uploadTask.sjrnw();
						if (!awaiter.pohby)
						{
							this.wbcle = 0;
							this.pendingAwaiter = awaiter;
							this.jgsnj.cojbb(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						awaiter = this.pendingAwaiter;
						this.pendingAwaiter = default(alvodor.hkbtw<alvodor.ibtve>);
						this.wbcle = -1;
					}
					// The upload response is read only so a failure raises. Its value is
					// discarded.
					awaiter.ngcgv();
					awaiter = default(alvodor.hkbtw<alvodor.ibtve>);
				}
				catch (Exception ex)
				{
					this.wbcle = -2;
					this.jgsnj.vkilw(ex);
					return;
				}
				this.wbcle = -2;
				this.jgsnj.vgbjc();
			}
			[System.Diagnostics.DebuggerHiddenAttribute()]
			void alvodor.yoils.omxma(alvodor.yoils p0)
			{
				this.jgsnj.nlaif(p0);
			}
		}

		#endregion




		#region INTERNAL

		/// <summary>
		/// Holds the arguments for uploading a message that is already in MIME form. It follows the
		/// same path as the struct above but skips the conversion and completes with Ews.setji.
		/// </summary>
		private sealed class kuria
		{
			public Ews svdlv;
			public Rebex.Mime.MimeMessage rhokv;
			public EwsFolderId weand;
			public Nullable<DateTime> pbxfp;

			#region STATE MACHINES

			[System.Diagnostics.DebuggerStepThrough()]
			[alvodor.poknx(typeof(kuria.bb))]
			public alvodor.rfkjr<object> kbkka()
			{
				kuria.bb stateMachine = new kuria.bb();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<object>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<object> currentVariable = stateMachine.builder;
				currentVariable.zzptb<kuria.bb>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct bb : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<object> builder;
				public Ews.kuria closure;

				public alvodor.cgkuk mode;

				private alvodor.hkbtw<alvodor.ibtve> pendingAwaiter;


				void alvodor.yoils.edzqi()
				{
					try
					{
						int currentState = this.state;
						alvodor.hkbtw<alvodor.ibtve> awaiter;
						if (currentState != 0)
						{
							// A null folder selects mode sceqh, and any folder selects oaowc. The
							// same rule as the mail-message upload keeps both entry points
							// consistent.
							this.mode = alvodor.cgkuk.oaowc;
							if (this.closure.weand == null)
							{
								this.mode = alvodor.cgkuk.sceqh;
							}
							alvodor.hkbtw<alvodor.ibtve> uploadTask = alvodor.zytrz.jspmz<alvodor.ibtve>(this.closure.svdlv.eoqij(this.closure.weand, this.closure.rhokv, this.mode, this.closure.pbxfp),
								false);
							awaiter = uploadTask.sjrnw();
							if (!awaiter.pohby)
							{
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.hkbtw<alvodor.ibtve>);
							this.state = -1;
						}
						// The upload result is read so an error surfaces here. The value itself is
						// not kept.
						awaiter.ngcgv();
						awaiter = default(alvodor.hkbtw<alvodor.ibtve>);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					this.builder.wtzod(Ews.setji);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion

		}

		#endregion




		#region INTERNAL

		/// <summary>
		/// Holds the recipient, subject, body, folder and session used to build a new message and
		/// save it. ntwsn starts the machine and returns its pending value.
		/// </summary>
		private sealed class uebyn
		{
			public Ews qnuxg;
			public string bkwbd;
			public string brgwg;
			public EwsMessageBody qovrf;
			public EwsFolderId yuldk;

			#region STATE MACHINES

			[alvodor.poknx(typeof(uebyn.bc))]
			[System.Diagnostics.DebuggerStepThrough()]
			public alvodor.rfkjr<object> ntwsn()
			{
				uebyn.bc stateMachine = new uebyn.bc();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<object>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<object> currentVariable = stateMachine.builder;
				currentVariable.zzptb<uebyn.bc>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct bc : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<object> builder;
				public Ews.uebyn closure;

				public Rebex.Mail.MailMessage message;

				private alvodor.xnvxc pendingAwaiter;


				void alvodor.yoils.edzqi()
				{
					try
					{
						int currentState = this.state;
						alvodor.xnvxc awaiter;
						if (currentState != 0)
						{
							// The message is built only on a fresh start. On resumption it already
							// exists in the message field.
							this.message = new Rebex.Mail.MailMessage();
							this.message.To = this.closure.bkwbd;
							this.message.Subject = this.closure.brgwg;
							// Only the Text format puts the content into BodyText. Every other
							// format value puts it into BodyHtml. For example, a body with Format
							// Text and content "hi" sets BodyText to "hi" and leaves BodyHtml
							// unset.
							if (this.closure.qovrf.Format == EwsBodyFormat.Text)
							{
								this.message.BodyText = this.closure.qovrf.Content;
							}
							else
							{
								this.message.BodyHtml = this.closure.qovrf.Content;
							}
							// The save is called with a null date, since this path has no date
							// argument.
							alvodor.xnvxc saveTask = alvodor.zytrz.isgwb(this.closure.qnuxg.dpxps(this.message, this.closure.yuldk, default(Nullable<DateTime>)),
								false);
							awaiter = saveTask.reeum();
							if (!awaiter.ivqaw)
							{
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.xnvxc);
							this.state = -1;
						}
						awaiter.lpqby();
						awaiter = default(alvodor.xnvxc);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					this.builder.wtzod(Ews.setji);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion
		}

		#endregion




		#region INTERNAL

		/// <summary>
		/// Same construction as the recipient-only variant, but the sender is also set from siuwa
		/// before saving.
		/// </summary>
		private sealed class szwyn
		{
			public Ews jxfre;
			public string siuwa;
			public string ieewm;
			public string wjiuh;
			public EwsMessageBody dmwiw;
			public EwsFolderId klmkv;

			#region STATE MACHINES

			[System.Diagnostics.DebuggerStepThrough()]
			[alvodor.poknx(typeof(szwyn.bd))]
			public alvodor.rfkjr<object> cexew()
			{
				szwyn.bd stateMachine = new szwyn.bd();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<object>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<object> currentVariable = stateMachine.builder;
				currentVariable.zzptb<szwyn.bd>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct bd : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<object> builder;
				public Ews.szwyn closure;

				public Rebex.Mail.MailMessage message;

				private alvodor.xnvxc pendingAwaiter;


				void alvodor.yoils.edzqi()
				{
					try
					{
						int currentState = this.state;
						alvodor.xnvxc awaiter;
						if (currentState != 0)
						{
							this.message = new Rebex.Mail.MailMessage();
							this.message.From = this.closure.siuwa;
							this.message.To = this.closure.ieewm;
							this.message.Subject = this.closure.wjiuh;
							// A Text body fills BodyText. Any other format value fills BodyHtml.
							if (this.closure.dmwiw.Format == EwsBodyFormat.Text)
							{
								this.message.BodyText = this.closure.dmwiw.Content;
							}
							else
							{
								this.message.BodyHtml = this.closure.dmwiw.Content;
							}
							// The folder comes from klmkv, and the date is always null here.
							alvodor.xnvxc saveTask = alvodor.zytrz.isgwb(this.closure.jxfre.dpxps(this.message, this.closure.klmkv, default(Nullable<DateTime>)),
								false);
							awaiter = saveTask.reeum();
							if (!awaiter.ivqaw)
							{
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.xnvxc);
							this.state = -1;
						}
						awaiter.lpqby();
						awaiter = default(alvodor.xnvxc);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					this.builder.wtzod(Ews.setji);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion

		}

		#endregion




		#region INTERNAL

		/// <summary>
		/// Holds the session, item id and optional folder used to build a single-item send request
		/// in dwutw.
		/// </summary>
		private sealed class cmwqu
		{
			public Ews lhhax;
			public EwsItemId fzbpv;
			public EwsFolderId hxhcb;

			#region STATE MACHINES

			[alvodor.poknx(typeof(cmwqu.be))]
			[System.Diagnostics.DebuggerStepThrough()]
			public alvodor.rfkjr<object> dwutw()
			{
				cmwqu.be stateMachine = new cmwqu.be();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<object>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<object> currentVariable = stateMachine.builder;
				currentVariable.zzptb<cmwqu.be>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct be : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<object> builder;
				public Ews.cmwqu closure;

				public alvodor.ioliu requestItemId;

				public alvodor.iialg request;

				private alvodor.hkbtw<alvodor.igard> pendingAwaiter;
				private object pendingSession;


				void alvodor.yoils.edzqi()
				{
					try
					{
						int currentState = this.state;
						Ews session;
						alvodor.hkbtw<alvodor.igard> awaiter;
						if (currentState != 0)
						{
							// The request always carries exactly one item id, converted from the
							// caller's EwsItemId by hojij.
							this.requestItemId = Ews.hojij(this.closure.fzbpv);
							this.request = new alvodor.iialg();
							this.request.hhzxx = new alvodor.zzmzq[]
							{
								this.requestItemId
							};
							// The cmvec folder block is only created when a folder is given. oryls
							// mirrors the same condition, so it is false exactly when cmvec is
							// left unset.
							if (this.closure.hxhcb != null)
							{
								this.request.cmvec = new alvodor.glojv();
								this.request.cmvec.ligbk = this.closure.lhhax.xgvmu(this.closure.hxhcb);
							}
							this.request.oryls = this.closure.hxhcb != null;
							// The session is captured before the call so it can be restored after
							// a suspension and used to process the response.
							session = this.closure.lhhax;
							alvodor.hkbtw<alvodor.igard> sendTask = alvodor.zytrz.jspmz<alvodor.igard>(this.closure.lhhax.vnsiq.fwgsa(this.request),
								false);
							awaiter = sendTask.sjrnw();
							if (!awaiter.pohby)
							{
								// The session is stored as object and cast back to Ews on
								// resumption, then cleared so the machine does not hold it longer
								// than needed.
								this.pendingSession = session;
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							session = (Ews)this.pendingSession;
							this.pendingSession = null;
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.hkbtw<alvodor.igard>);
							this.state = -1;
						}
						alvodor.igard response = awaiter.ngcgv();
						awaiter = default(alvodor.hkbtw<alvodor.igard>);
						// The response goes through todjh typed as hagtn. Its return value is not
						// used, so only its effects or exceptions matter.
						session.todjh<alvodor.hagtn>(response);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					this.builder.wtzod(Ews.setji);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion

		}

		#endregion




		#region INTERNAL

		/// <summary>
		/// Holds an item id and delete mode and passes them unchanged to tdull. Its machine only
		/// awaits that one call.
		/// </summary>
		private sealed class fktga
		{
			public Ews dphzv;
			public EwsItemId dqydi;
			public EwsDeleteMode ridgp;

			#region STATE MACHINES

			[alvodor.poknx(typeof(fktga.bf))]
			[System.Diagnostics.DebuggerStepThrough()]
			public alvodor.rfkjr<object> cgjrj()
			{
				fktga.bf stateMachine = new fktga.bf();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<object>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<object> currentVariable = stateMachine.builder;
				currentVariable.zzptb<fktga.bf>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct bf : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<object> builder;
				public Ews.fktga closure;

				private alvodor.xnvxc pendingAwaiter;

				void alvodor.yoils.edzqi()
				{
					try
					{
						int currentState = this.state;
						alvodor.xnvxc awaiter;
						if (currentState != 0)
						{
							alvodor.xnvxc deleteTask = alvodor.zytrz.isgwb(this.closure.dphzv.tdull(this.closure.dqydi, this.closure.ridgp),
								false);
							awaiter = deleteTask.reeum();
							if (!awaiter.ivqaw)
							{
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.xnvxc);
							this.state = -1;
						}
						// Reading the delete result makes a failure raise, and the catch then
						// passes it to the builder.
						awaiter.lpqby();
						awaiter = default(alvodor.xnvxc);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					this.builder.wtzod(Ews.setji);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion

		}

		#endregion



		/// <summary>
		/// Builds and sends a delete request for one item. Like the upload struct, its arguments
		/// live in fields and it completes through ywvjm without a result value.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(
			System.Runtime.InteropServices.LayoutKind.Auto)]
		private struct bg : alvodor.yoils
		{
			public int geszm;
			public alvodor.ywvjm ynzdc;
			public Ews xavxb;
			public EwsItemId schmq;
			public EwsDeleteMode snvtz;

			public alvodor.ioliu alqoh;

			public alvodor.iskjc kevet;
			public alvodor.xrwts betuh;

			private alvodor.hkbtw<alvodor.xrwts> pendingAwaiter;


			void alvodor.yoils.edzqi()
			{
				try
				{
					int currentState = this.geszm;
					alvodor.hkbtw<alvodor.xrwts> awaiter;
					if (currentState != 0)
					{
						// The request always targets exactly one item. The delete mode is mapped
						// by jpybr.guipo, and fbtmp and xdttc are fixed to the same values on
						// every call.
						this.alqoh = Ews.hojij(this.schmq);
						this.kevet = new alvodor.iskjc();
						this.kevet.ggsdg = alvodor.jpybr.guipo(this.snvtz);
						this.kevet.fbtmp = alvodor.ebvce.feypx;
						this.kevet.xdttc = true;
						this.kevet.qctka = new alvodor.zzmzq[]
						{
							this.alqoh
						};
						alvodor.hkbtw<alvodor.xrwts> deleteTask = alvodor.zytrz.jspmz<alvodor.xrwts>(this.xavxb.vnsiq.wijeb(this.kevet), false);
						awaiter = deleteTask.sjrnw();
						if (!awaiter.pohby)
						{
							this.geszm = 0;
							this.pendingAwaiter = awaiter;
							this.ynzdc.cojbb(ref awaiter, ref this);
							return;
						}
					}
					else
					{
						awaiter = this.pendingAwaiter;
						this.pendingAwaiter = default(alvodor.hkbtw<alvodor.xrwts>);
						this.geszm = -1;
					}
					alvodor.xrwts response = awaiter.ngcgv();
					awaiter = default(alvodor.hkbtw<alvodor.xrwts>);
					// The response is kept in betuh as well as passed to todjh typed as hagtn. The
					// todjh return value is discarded.
					this.betuh = response;
					this.xavxb.todjh<alvodor.hagtn>(this.betuh);
				}
				catch (Exception ex)
				{
					// Failures are reported through vkilw, and the machine ends in state -2.
					this.geszm = -2;
					this.ynzdc.vkilw(ex);
					return;
				}
				this.geszm = -2;
				this.ynzdc.vgbjc();
			}
			[System.Diagnostics.DebuggerHiddenAttribute()]
			void alvodor.yoils.omxma(alvodor.yoils p0)
			{
				this.ynzdc.nlaif(p0);
			}
		}




		#region INTERNAL

		/// <summary>
		/// Holds the session, item id and folder used by qzgkf. Unlike the other holders, its
		/// machine yields an EwsItemId built from the server's response.
		/// </summary>
		private sealed class qjrbh
		{
			public Ews tziod;
			public EwsItemId zafxu;
			public EwsFolderId yptzi;

			#region STATE MACHINES

			[System.Diagnostics.DebuggerStepThrough()]
			[alvodor.poknx(typeof(qjrbh.bh))]
			public alvodor.rfkjr<EwsItemId> qzgkf()
			{
				qjrbh.bh stateMachine = new qjrbh.bh();
				stateMachine.closure = this;
				stateMachine.builder = alvodor.ixiwm<EwsItemId>.iyhjr();
				stateMachine.state = -1;
				alvodor.ixiwm<EwsItemId> currentVariable = stateMachine.builder;
				currentVariable.zzptb<qjrbh.bh>(ref stateMachine);
				return stateMachine.builder.kfubk;
			}

			[System.Runtime.InteropServices.StructLayout(
				System.Runtime.InteropServices.LayoutKind.Auto)]
			internal struct bh : alvodor.yoils
			{
				public int state;
				public alvodor.ixiwm<EwsItemId> builder;
				public Ews.qjrbh closure;

				public alvodor.ioliu requestItemId;

				public alvodor.vapzo request;

				public alvodor.ibtve response;

				public alvodor.svmgk item;

				private alvodor.hkbtw<alvodor.sxzbx> pendingAwaiter;
				private object pendingSession;


				void alvodor.yoils.edzqi()
				{
					// result is assigned only on the success path. The catch returns before it is
					// read, so it is never used unassigned.
					EwsItemId result;
					try
					{
						int currentState = this.state;
						Ews session;
						alvodor.hkbtw<alvodor.sxzbx> awaiter;
						if (currentState != 0)
						{
							this.requestItemId = Ews.hojij(this.closure.zafxu);
							this.request = new alvodor.vapzo();
							this.request.xrlot = new alvodor.zzmzq[]
							{
								this.requestItemId
							};
							// The two flags pdtsw and btahn are set only when the session's
							// qutrx.qigzb is at or above inqnw. On lower values the request is
							// sent without them.
							if (this.closure.tziod.qutrx.qigzb >= alvodor.gixqq.inqnw)
							{
								this.request.pdtsw = true;
								this.request.btahn = true;
							}
							// The folder block is always created here, and the folder id is
							// converted by xgvmu even if it is null. This differs from the send
							// request, which checks for null first.
							this.request.boekp = new alvodor.glojv();
							this.request.boekp.ligbk = this.closure.tziod.xgvmu(this.closure.yptzi);
							session = this.closure.tziod;
							alvodor.hkbtw<alvodor.sxzbx> moveTask = alvodor.zytrz.jspmz<alvodor.sxzbx>(this.closure.tziod.vnsiq.axljd(this.request),
								false);
							awaiter = moveTask.sjrnw();
							if (!awaiter.pohby)
							{
								this.pendingSession = session;
								this.state = 0;
								this.pendingAwaiter = awaiter;
								this.builder.yvjvu(ref awaiter, ref this);
								return;
							}
						}
						else
						{
							session = (Ews)this.pendingSession;
							this.pendingSession = null;
							awaiter = this.pendingAwaiter;
							this.pendingAwaiter = default(alvodor.hkbtw<alvodor.sxzbx>);
							this.state = -1;
						}
						// The response is passed through todjh, one item is selected from qdrtw by
						// vtlfd, and its jmnuq pair becomes the returned EwsItemId.
						alvodor.sxzbx moveResponse = awaiter.ngcgv();
						awaiter = default(alvodor.hkbtw<alvodor.sxzbx>);
						this.response = session.todjh<alvodor.ibtve>(moveResponse);
						this.item = Ews.vtlfd<alvodor.svmgk>(this.response.qdrtw);
						result = new EwsItemId(this.item.jmnuq.ulfaw, this.item.jmnuq.dcvox);
					}
					catch (Exception ex)
					{
						this.state = -2;
						this.builder.bxxiv(ex);
						return;
					}
					this.state = -2;
					// The builder receives the new id as the result, not Ews.setji as the other
					// machines use.
					this.builder.wtzod(result);
				}
				[System.Diagnostics.DebuggerHiddenAttribute()]
				void alvodor.yoils.omxma(alvodor.yoils p0)
				{
					this.builder.vehdf(p0);
				}
			}

			#endregion
		}

		#endregion



		private sealed partial class vqjje
		{
			/// <summary>
			/// Session, item id and folder id held by this partial class.
			/// </summary>
			public Ews farmw;
			public EwsItemId puhmy;
			public EwsFolderId szdty;
		}
	}
}
