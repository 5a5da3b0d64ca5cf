using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Concevis.Data.Common;
using Concevis.Diagnostics;
using EVSARA.Entities.Model;
using EVSARA.Services.Repository;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// The central plausibility check (PlausexCentral). Synchronously the dossiers go as one message (PlausexMessage)
    /// to the web service at the profile's Sync.UrlBase and the reply comes back at once; asynchronously the message
    /// is put into the sedex outbox (envelope_&lt;messageId&gt;.xml) with a board entry in the state "transmitted", and
    /// timers watch the receipt folder and the inbox until the reply is imported or Async.ResponseTimeout has passed.
    /// A reply updates the board entry whose export id is its reference (status, plausibility version, feedback,
    /// steps) and replaces the central messages (sh_dossier_plausi_plausex) of its dossiers.
    /// </summary>
    public class PlausexCentralService : IPlausexCentralSynchronStrategy, IPlausexCentralAsynchronStrategy
    {
        public const int BoardArtPlausibilisierung = 1;
        public const int BoardArtDatenlieferung = 2;
        private const int c_nBoardStatusUebermittelt = 1;
        private const int c_nBoardStatusFehlerhaft = 3;
        private const int c_nPollInterval = 1000;

        private int m_nSpracheId;
        private CDbObjectFactory m_dbObjectFactory;
        private string m_sVersion;
        private SedexSettings m_sedexSettings;
        private bool m_bTest;

        private readonly object m_lock = new object();
        private Timer m_pollTimer;
        private Timer m_timeoutTimer;
        private TaskCompletionSource<eResult> m_asyncResult;
        private string m_sAwaitedMessageId;

        private const string c_sEnvelopePattern = "envelope_*.xml";
        private const string c_sReceiptPattern = "receipt_*.xml";

        public PlausexCentralService(int nSpracheId, CDbObjectFactory dbObjectFactory, string sVersion, SedexSettings sedexSettings, bool bTest)
        {
            m_nSpracheId = nSpracheId;
            m_dbObjectFactory = dbObjectFactory;
            m_sVersion = sVersion;
            m_sedexSettings = sedexSettings;
            m_bTest = bTest;
        }

        /// <summary>
        /// Checks the dossiers over the web service: Successful when the reply is imported, Unsuccessful when the
        /// service does not answer after the retries (the caller may then try the asynchronous way).
        /// </summary>
        async Task<eResult> IPlausexCentralSynchronStrategy.ExecutePlausis(List<ShDossierEx> dossiers)
        {
            PlausexMessage request = CreateMessage(m_sedexSettings.Sync.MessageType, dossiers);
            PlausexMessage reply;
            try
            {
                reply = await SendSynchron(request, m_sedexSettings.Sync.ResponseTimeout).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                CTrace.TraceError("PlausexCentralService synchron " + m_sedexSettings.Sync.UrlBase + ": " + ex.Message);
                return eResult.Unsuccessful;
            }
            SaveRequest(request, BoardArtPlausibilisierung);
            return ImportReply(reply) ? eResult.Successful : eResult.Unsuccessful;
        }

        /// <summary>
        /// Puts the dossiers into the outbox and waits for the reply: Successful when it is imported, Unsuccessful
        /// when the message can't be written or the adapter's receipt says it was not delivered, Canceled when no
        /// reply came within Async.ResponseTimeout seconds (it is imported after the next login).
        /// </summary>
        Task<eResult> IPlausexCentralAsynchronStrategy.ExecutePlausis(List<ShDossierEx> dossiers)
        {
            PlausexMessage request = CreateMessage(m_sedexSettings.Async.MessageType, dossiers);
            try
            {
                SaveRequest(request, BoardArtPlausibilisierung);
                WriteOutbox(request);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is DbException)
            {
                CTrace.TraceError("PlausexCentralService asynchron " + m_sedexSettings.Async.Outbox + ": " + ex.Message);
                return Task.FromResult(eResult.Unsuccessful);
            }

            lock (m_lock)
            {
                m_sAwaitedMessageId = request.MessageId;
                m_asyncResult = new TaskCompletionSource<eResult>();
                m_pollTimer = new Timer(_ => PollReply(), null, c_nPollInterval, c_nPollInterval);
                m_timeoutTimer = new Timer(_ => m_asyncResult.TrySetResult(eResult.Canceled), null, Math.Max(m_sedexSettings.Async.ResponseTimeout, 1) * 1000, Timeout.Infinite);
                return m_asyncResult.Task;
            }
        }

        public void StopTimers()
        {
            lock (m_lock)
            {
                m_pollTimer?.Dispose();
                m_timeoutTimer?.Dispose();
                m_pollTimer = null;
                m_timeoutTimer = null;
            }
        }

        /// <summary>
        /// Hands an export file over to the central service: the file and a message naming it (with the exported
        /// dossiers) go into the outbox, and a board entry of the kind Datenlieferung records it as transmitted.
        /// </summary>
        public void SendExport(string sExportFile, List<ShDossierEx> dossiers, int nJahr)
        {
            PlausexMessage request = CreateMessage(m_sedexSettings.Async.MessageType, dossiers);
            request.Erhebungsjahr = nJahr;
            request.DataFile = "data_" + request.MessageId + Path.GetExtension(sExportFile);
            File.Copy(sExportFile, Path.Combine(m_sedexSettings.Async.Outbox, request.DataFile));
            SaveRequest(request, BoardArtDatenlieferung);
            WriteOutbox(request);
        }

        /// <summary>
        /// Imports the answers of PlausexCentral that the sedex adapter has put into the inbox folder, one envelope
        /// file (envelope_*.xml) per message; an imported answer's file is deleted, as is a test answer. An answer to
        /// a message that has no board entry here stays. Without an inbox folder there is nothing to import.
        /// </summary>
        public void ImportInboxFiles()
        {
            string sInbox = m_sedexSettings.Async.Inbox;
            if (string.IsNullOrWhiteSpace(sInbox) || !Directory.Exists(sInbox))
            {
                return;
            }

            foreach (string sEnvelopeFile in Directory.GetFiles(sInbox, c_sEnvelopePattern))
            {
                ImportInboxFile(sEnvelopeFile);
            }
        }

        /// <summary>
        /// Checks the adapter's receipts of the messages that went through the outbox: a message that was not delivered
        /// marks its board entry faulty with the receipt's text, a delivered one that waits for its answer has its first
        /// step done. A checked receipt is deleted. Without a receipt folder there is nothing to check.
        /// </summary>
        public void CheckOutbox()
        {
            string sReceipt = m_sedexSettings.Async.Receipt;
            if (string.IsNullOrWhiteSpace(sReceipt) || !Directory.Exists(sReceipt))
            {
                return;
            }

            foreach (string sReceiptFile in Directory.GetFiles(sReceipt, c_sReceiptPattern))
            {
                CheckReceipt(sReceiptFile);
            }
        }

        /// <summary>
        /// A new message to the central service; with bTest in the constructor a test message.
        /// </summary>
        internal PlausexMessage CreateMessage(int nMessageType, List<ShDossierEx> dossiers)
        {
            return new PlausexMessage
            {
                MessageId = string.Format(CultureInfo.InvariantCulture, "{0}-{1:N}", m_sedexSettings.Common.MessageIdPrefix, Guid.NewGuid()),
                MessageType = nMessageType,
                SenderId = m_sedexSettings.Common.SenderId,
                RecipientId = m_sedexSettings.Async.RecipientId,
                MessageDate = DateTime.Now,
                Test = m_bTest,
                Erhebungsjahr = dossiers.Select(d => d.Jahr).FirstOrDefault() ?? DateTime.Today.Year,
                ProgramVersion = m_sVersion,
                Dossiers = dossiers.Select(ToMessage).ToList()
            };
        }

        internal void WriteOutbox(PlausexMessage message)
        {
            SedexFile.Save(message, Path.Combine(m_sedexSettings.Async.Outbox, PlausexMessage.EnvelopeFileName(message.MessageId)));
        }

        /// <summary>
        /// Sends the message to the web service and returns its reply; a failed call is repeated Common.RetryLimit
        /// times after Common.RetryDelay seconds.
        /// </summary>
        internal async Task<PlausexMessage> SendSynchron(PlausexMessage request, int nTimeout)
        {
            using (HttpClient client = new HttpClient())
            {
                if (nTimeout > 0)
                {
                    client.Timeout = TimeSpan.FromSeconds(nTimeout);
                }
                for (int nTry = 0; ; nTry++)
                {
                    try
                    {
                        using (MemoryStream body = new MemoryStream())
                        {
                            request.Write(body);
                            using (HttpResponseMessage response = await client.PostAsync(m_sedexSettings.Sync.UrlBase, new ByteArrayContent(body.ToArray())).ConfigureAwait(false))
                            {
                                response.EnsureSuccessStatusCode();
                                PlausexMessage reply = PlausexMessage.Read(await response.Content.ReadAsStreamAsync().ConfigureAwait(false));
                                if (reply.ReferenceMessageId != request.MessageId)
                                {
                                    throw new InvalidDataException("Antwort auf eine andere Nachricht: " + reply.ReferenceMessageId);
                                }
                                return reply;
                            }
                        }
                    }
                    catch (Exception) when (nTry < m_sedexSettings.Common.RetryLimit)
                    {
                        await Task.Delay(m_sedexSettings.Common.RetryDelay * 1000).ConfigureAwait(false);
                    }
                }
            }
        }

        private static PlausexDossier ToMessage(ShDossierEx dossier)
        {
            PlausexDossier message = new PlausexDossier { Id = dossier.ShDossierId, Version = dossier.Version, Dossiernummer = dossier.Dossiernummer ?? 0 };
            foreach (CDbRow row in new[] { dossier.DbRow, dossier.Antragsteller.DbRow })
            {
                foreach (CDbValueBase value in row.DbValues.Where(v => !v.IsNull))
                {
                    message.Felder.Add(new PlausexFeld
                    {
                        Name = row.TableName + "." + value.AttributeName.Substring(value.AttributeName.LastIndexOf('.') + 1),
                        Wert = value.Value is DateTime date ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(value.Value, CultureInfo.InvariantCulture)
                    });
                }
            }
            return message;
        }

        // the board entry of a message sent, with its dossiers, in the state "transmitted"
        private void SaveRequest(PlausexMessage request, int nBoardArt)
        {
            RunInTransaction(transaction =>
            {
                int nBoardId = Convert.ToInt32(DbCommandHelper.Scalar(null, transaction, "SELECT next_key(@p0)", "board"));
                DbCommandHelper.Execute(null, transaction, "INSERT INTO board (board_id, board_art_id, board_status_id, export_date_time, export_id, erhebungsperiode, ins_dat, mut_dat) " +
                    "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, GETDATE(), GETDATE())",
                    nBoardId, nBoardArt, c_nBoardStatusUebermittelt, request.MessageDate, request.MessageId, new DateTime(request.Erhebungsjahr, 1, 1));
                foreach (PlausexDossier dossier in request.Dossiers)
                {
                    DbCommandHelper.Execute(null, transaction, "INSERT INTO board_sh_dossier (board_id, sh_dossier_id, version) VALUES (@p0, @p1, @p2)", nBoardId, dossier.Id, dossier.Version);
                }
            });
        }

        /// <summary>
        /// Imports a reply into the board entry of its request; false if there is none.
        /// </summary>
        private bool ImportReply(PlausexMessage reply)
        {
            bool bImported = false;
            RunInTransaction(transaction =>
            {
                object boardId = DbCommandHelper.Scalar(null, transaction, "SELECT board_id FROM board WHERE export_id = @p0", reply.ReferenceMessageId);
                if (boardId == null)
                {
                    return;
                }
                DbCommandHelper.Execute(null, transaction, "UPDATE board SET board_status_id = @p0, plausiversion = @p1, rueckmeldung = @p2, mut_dat = GETDATE() WHERE board_id = @p3",
                    reply.BoardStatus, reply.Plausiversion, reply.Rueckmeldung, boardId);
                DbCommandHelper.Execute(null, transaction, "DELETE FROM etappe WHERE board_id = @p0", boardId);
                foreach (PlausexEtappe etappe in reply.Etappen)
                {
                    DbCommandHelper.Execute(null, transaction, "INSERT INTO etappe (board_id, phase_nr, etappe_nr, etappe_status, meldung, mut_dat) VALUES (@p0, @p1, @p2, @p3, @p4, GETDATE())",
                        boardId, etappe.Phase, etappe.Nr, etappe.Status, etappe.Meldung);
                }
                foreach (PlausexDossier dossier in reply.Dossiers)
                {
                    DbCommandHelper.Execute(null, transaction, "DELETE FROM sh_dossier_plausi_plausex WHERE sh_dossier_id = @p0 AND version = @p1", dossier.Id, dossier.Version);
                    foreach (PlausexMeldung meldung in dossier.Meldungen)
                    {
                        DbCommandHelper.Execute(null, transaction, "INSERT INTO sh_dossier_plausi_plausex (board_id, sh_dossier_id, version, plausi_nr, variabel_nr, meldung, phase_nr, etappe_nr) " +
                            "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)", boardId, dossier.Id, dossier.Version, meldung.PlausiNr, meldung.VariabelNr, meldung.Text, meldung.Phase, meldung.Etappe);
                    }
                }
                bImported = true;
            });
            return bImported;
        }

        private void RunInTransaction(Action<DbTransaction> action)
        {
            using (DbConnection connection = m_dbObjectFactory.CreateConnection())
            {
                connection.Open();
                using (DbTransaction transaction = connection.BeginTransaction())
                {
                    action(transaction);
                    transaction.Commit();
                }
            }
        }

        // the awaited reply imported, or its message not delivered, ends the wait
        private void PollReply()
        {
            lock (m_lock)
            {
                if (m_pollTimer == null || m_asyncResult.Task.IsCompleted)
                {
                    return;
                }
                try
                {
                    string sReceiptFile = Path.Combine(m_sedexSettings.Async.Receipt, SedexReceipt.FileName(m_sAwaitedMessageId));
                    if (File.Exists(sReceiptFile) && !CheckReceipt(sReceiptFile))
                    {
                        m_asyncResult.TrySetResult(eResult.Unsuccessful);
                        return;
                    }
                    foreach (string sEnvelopeFile in Directory.GetFiles(m_sedexSettings.Async.Inbox, c_sEnvelopePattern))
                    {
                        if (ImportInboxFile(sEnvelopeFile) == m_sAwaitedMessageId)
                        {
                            m_asyncResult.TrySetResult(eResult.Successful);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CTrace.TraceError("PlausexCentralService " + m_sAwaitedMessageId + ": " + ex.Message);
                    m_asyncResult.TrySetResult(eResult.Unsuccessful);
                }
            }
        }

        // the reference of the imported reply; null if the file was not imported
        private string ImportInboxFile(string sEnvelopeFile)
        {
            PlausexMessage reply = SedexFile.Load<PlausexMessage>(sEnvelopeFile);
            if (reply.Test || ImportReply(reply))
            {
                File.Delete(sEnvelopeFile);
                return reply.Test ? null : reply.ReferenceMessageId;
            }
            return null;
        }

        // false if the receipt says that the message was not delivered: its board entry is then faulty; a delivered
        // message that still waits for its answer has its first step done. The receipt of a message without board entry
        // (a test) stays.
        private bool CheckReceipt(string sReceiptFile)
        {
            SedexReceipt receipt = SedexFile.Load<SedexReceipt>(sReceiptFile);
            bool bDelivered = receipt.StatusCode == SedexReceipt.StatusDelivered;
            object boardId = null;
            RunInTransaction(transaction =>
            {
                boardId = DbCommandHelper.Scalar(null, transaction, "SELECT board_id FROM board WHERE export_id = @p0", receipt.MessageId);
                if (boardId != null && bDelivered)
                {
                    DbCommandHelper.Execute(null, transaction, "INSERT INTO etappe (board_id, phase_nr, etappe_nr, etappe_status, meldung, mut_dat) " +
                        "SELECT board_id, 2, 1, 1, @p1, GETDATE() FROM board WHERE board_id = @p0 AND board_status_id = @p2 " +
                        "AND NOT EXISTS (SELECT 1 FROM etappe WHERE etappe.board_id = board.board_id AND phase_nr = 2)", boardId, receipt.StatusInfo, c_nBoardStatusUebermittelt);
                }
                else if (boardId != null)
                {
                    DbCommandHelper.Execute(null, transaction, "UPDATE board SET board_status_id = @p0, rueckmeldung = @p1, mut_dat = GETDATE() WHERE board_id = @p2", c_nBoardStatusFehlerhaft, receipt.StatusInfo, boardId);
                }
            });
            if (boardId != null)
            {
                File.Delete(sReceiptFile);
            }
            return bDelivered;
        }
    }
}
