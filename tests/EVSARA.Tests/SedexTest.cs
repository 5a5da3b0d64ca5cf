extern alias SedexStandIn;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Concevis.Data.Common;
using EVSARA.Services;
using EVSARA.Services.PlausexCentral;
using EVSARA.Services.Repository;
using EVSARA.UIHelpers;
using Xunit;
using SedexAdapter = SedexStandIn::SedexStandIn.SedexAdapter;

namespace EVSARA.Tests
{
    // The central plausibility check through the sedex adapter's stand-in (run in this process on a free port, its home
    // folder a temporary one): the synchronous check, the import of the inbox after login, the adapter check of the
    // options, the check of the asynchronous folders.
    [Collection("db")]
    public class SedexTest : IDisposable
    {
        private readonly CDbObjectFactory m_Factory = Db.Factory();
        private readonly string m_sHome = Path.Combine(Path.GetTempPath(), "sedex-test-" + Guid.NewGuid().ToString("N"));
        private readonly string m_sUrl;
        private readonly SedexSettings m_Settings = new SedexSettings();
        private readonly List<int> m_Dossiers = new List<int>();
        private SedexAdapter m_Adapter;

        public SedexTest()
        {
            Program.s_dbObjectFactory = m_Factory;
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            m_sUrl = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/sedex/";
            listener.Stop();

            m_Settings.Common.SenderId = "T6-EVSARA-1";
            m_Settings.Common.MessageIdPrefix = 1;
            m_Settings.Sync.UrlBase = new Uri(m_sUrl + "webproxy/");
            m_Settings.Async.RecipientId = "T6-PLAUSEX-1";
            m_Settings.Async.Home = m_sHome;
            m_Settings.Async.Outbox = Path.Combine(m_sHome, "outbox");
            m_Settings.Async.Inbox = Path.Combine(m_sHome, "inbox");
            m_Settings.Async.Receipt = Path.Combine(m_sHome, "receipts");
            m_Settings.Async.ResponseTimeout = 1;
            m_Settings.Async.ResponseTimeoutTest = 30;
        }

        public void Dispose()
        {
            m_Adapter?.Dispose();
            foreach (int nId in m_Dossiers)
            {
                string sBoards = "(SELECT board_id FROM board_sh_dossier WHERE sh_dossier_id = " + nId + ")";
                Db.Execute("DELETE FROM etappe WHERE board_id IN " + sBoards + "; DELETE FROM board WHERE board_id IN " + sBoards);
                Db.Execute(SqlStatementsDossier.DeleteShDossier(nId));
            }
            Directory.Delete(m_sHome, true);
        }

        // the synchronous check writes the message of the rule "birth date missing" for the dossier without a birth date,
        // none for the other
        [Fact]
        public void SynchronousCheckWritesMessagesOfBrokenRules()
        {
            StartAdapter();
            int nOhneGeburt = InsertDossier(null);
            int nMitGeburt = InsertDossier(new DateTime(1970, 1, 1));

            eResult result = ((IPlausexCentralSynchronStrategy)Service(false)).ExecutePlausis(new List<ShDossierEx> { Load(nOhneGeburt), Load(nMitGeburt) }).Result;

            Assert.Equal(eResult.Successful, result);
            Assert.Equal(new[] { 2001 }, Messages(nOhneGeburt));
            Assert.Empty(Messages(nMitGeburt));
        }

        // a clean synchronous check after a local run with messages is the latest run: the dossier shows the central
        // messages (none), not the local ones
        [Fact]
        public void CleanSynchronousCheckIsLatestRun()
        {
            StartAdapter();
            int nDossier = InsertDossier(null);
            Assert.True(BoPlausi.ExecutePlausis(1, nDossier, 0, "", m_Factory));
            Db.Execute("UPDATE antragsteller SET dat_geburt = '1970-01-01' WHERE sh_dossier_id = @p0", nDossier);

            Assert.Equal(eResult.Successful, ((IPlausexCentralSynchronStrategy)Service(false)).ExecutePlausis(new List<ShDossierEx> { Load(nDossier) }).Result);
            Assert.Empty(Messages(nDossier));
            Assert.Equal(BoPlausi.ePlausiSource.PLAUSEX, BoPlausi.GetLatestPlausiSource(m_Factory, nDossier, 0));
        }

        // a clean local check after a central check with messages is the latest run: the dossier shows the local messages
        // (none); the central reply's messages stay
        [Fact]
        public void CleanLocalCheckIsLatestRun()
        {
            StartAdapter();
            int nDossier = InsertDossier(null);
            Assert.Equal(eResult.Successful, ((IPlausexCentralSynchronStrategy)Service(false)).ExecutePlausis(new List<ShDossierEx> { Load(nDossier) }).Result);
            Db.Execute("UPDATE antragsteller SET dat_geburt = '1970-01-01' WHERE sh_dossier_id = @p0", nDossier);
            CDbKey address = new CDbKey();
            address.AddKeyElement("adresse_id", typeof(int));
            Assert.True(address.QueryNewKey("adresse", m_Factory));
            Db.Execute("INSERT INTO adresse (adresse_id, nachname) VALUES (@p0, 'Plausi'); INSERT INTO sh_dossier_adresse (sh_dossier_id, version, adresse_id) VALUES (@p1, 0, @p0)", address.GetDbValue(0).Value, nDossier);

            Assert.True(BoPlausi.ExecutePlausis(1, nDossier, 0, "", m_Factory));
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM sh_dossier_plausi WHERE sh_dossier_id = @p0", nDossier));
            Assert.Equal(new[] { 2001 }, Messages(nDossier));
            Assert.Equal(BoPlausi.ePlausiSource.EVSARA, BoPlausi.GetLatestPlausiSource(m_Factory, nDossier, 0));
        }

        // a check sent while the adapter is down waits in the outbox; once the adapter has answered, the import after
        // login takes the answer into the board entry (faulty) and the dossier's messages, and deletes it: a second
        // import changes nothing
        [Fact]
        public void InboxAnswerIsImportedOnceIntoItsBoardEntry()
        {
            int nDossier = InsertDossier(null);
            PlausexCentralService service = Service(false);
            eResult result = ((IPlausexCentralAsynchronStrategy)service).ExecutePlausis(new List<ShDossierEx> { Load(nDossier) }).Result;
            service.StopTimers();
            Assert.Equal(eResult.Canceled, result);
            Assert.Equal(1, BoardStatus(nDossier));

            StartAdapter();
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            while (Directory.GetFiles(m_Settings.Async.Inbox).Length == 0 && DateTime.Now < dtEnd)
            {
                Thread.Sleep(100);
            }
            for (int i = 0; i < 2; i++)
            {
                service.ImportInboxFiles();
                service.CheckOutbox();
                Assert.Equal(3, BoardStatus(nDossier));
                Assert.Equal(new[] { 2001 }, Messages(nDossier));
                Assert.Empty(Directory.GetFiles(m_Settings.Async.Inbox));
                Assert.Empty(Directory.GetFiles(m_Settings.Async.Receipt));
            }
        }

        // the adapter check of the options: a test message through the running adapter is answered; one to a recipient
        // the service doesn't know is refused by the adapter's receipt
        [Fact]
        public void AdapterCheckPassesAndUnknownRecipientFails()
        {
            StartAdapter();
            Assert.Equal(eResult.Erfolgreich, Run(AdapterCheck()));

            m_Settings.Async.RecipientId = "T6-UNBEKANNT-1";
            PlausexCentralExportAsynchronWorker worker = AdapterCheck();
            Assert.Equal(eResult.Fehler_aufgetreten, Run(worker));
            Assert.Contains("T6-UNBEKANNT-1", worker.ErrorMessage);
        }

        // the check after login fails when the profile's outbox folder doesn't exist
        [Fact]
        public void MissingOutboxFailsAsyncSettingsTest()
        {
            SedexSettings saved = new SedexSettings();
            RegistryHelper.ReadSedexSettings("sedex", saved);
            try
            {
                Service(false); // the profile's folders exist
                RegistryHelper.WriteSedexSettings("sedex", m_Settings);
                Assert.True(new SedexProfileManager().TestAsyncSettings());

                m_Settings.Async.Outbox = Path.Combine(m_sHome, "fehlt");
                RegistryHelper.WriteSedexSettings("sedex", m_Settings);
                Assert.False(new SedexProfileManager().TestAsyncSettings());
            }
            finally
            {
                RegistryHelper.WriteSedexSettings("sedex", saved);
            }
        }

        private void StartAdapter()
        {
            m_Adapter = new SedexAdapter(m_sHome, m_sUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regeln.xml"));
        }

        private PlausexCentralService Service(bool bTest)
        {
            Directory.CreateDirectory(m_Settings.Async.Outbox);
            Directory.CreateDirectory(m_Settings.Async.Inbox);
            Directory.CreateDirectory(m_Settings.Async.Receipt);
            return new PlausexCentralService(1, m_Factory, "3.12", m_Settings, bTest);
        }

        private PlausexCentralExportAsynchronWorker AdapterCheck()
        {
            return new PlausexCentralExportAsynchronWorker(1, m_Factory, "3.12", m_Settings, new PlausexCentralExportAsynchronTest(m_Settings, Service(true)),
                new SedexRepository(m_Factory).GetSedexStepsLabels(1, SedexStepTyp.AsynchronModus), new List<ShDossierEx>(), 2026, true);
        }

        // the worker on a thread of its own, as the progress dialog awaits it (the test's thread may hold the forms of other tests)
        private static eResult Run(PlausexCentralExportAsynchronWorker worker)
        {
            return Task.Run(() => worker.Run(new Progress<int>(), CancellationToken.None)).Result;
        }

        // a current dossier (version 0) whose applicant has a sex and the given birth date
        private int InsertDossier(DateTime? dtGeburt)
        {
            CDbKey key = new CDbKey();
            key.AddKeyElement("id", typeof(int));
            Assert.True(key.QueryNewKey("sh_dossier", m_Factory));
            int nId = (int)key.GetDbValue(0).Value;
            m_Dossiers.Add(nId);
            Db.Execute("INSERT INTO sh_dossier (sh_dossier_id, version, dossiernummer, jahr, sh_leistungsart_id, anz_personen_ue, dat_aufnahme, mut_usr) " +
                "VALUES (@p0, 0, @p0, 2026, 1, 1, '2026-01-01', 1)", nId);
            Db.Execute("INSERT INTO antragsteller (sh_dossier_id, version, geschlecht_id, dat_geburt) VALUES (@p0, 0, 1, @p1)", nId, dtGeburt);
            return nId;
        }

        private ShDossierEx Load(int nId)
        {
            ShDossierEx dossier = new ShDossierEx(false) { ShDossierId = nId, Version = 0 };
            Assert.True(dossier.LoadAll(m_Factory, true));
            return dossier;
        }

        private static int[] Messages(int nId)
        {
            using (var command = Db.Factory().CreateCommand("SELECT plausi_nr FROM sh_dossier_plausi_plausex WHERE version = 0 AND sh_dossier_id = " + nId + " ORDER BY plausi_nr"))
            using (command.Connection)
            using (var reader = command.ExecuteReader())
            {
                List<int> messages = new List<int>();
                while (reader.Read())
                {
                    messages.Add(reader.GetInt32(0));
                }
                return messages.ToArray();
            }
        }

        private static int BoardStatus(int nId)
        {
            return Convert.ToInt32(Db.Scalar("SELECT board.board_status_id FROM board JOIN board_sh_dossier ON board_sh_dossier.board_id = board.board_id WHERE board_sh_dossier.sh_dossier_id = " + nId));
        }
    }
}
