// Stand-in for the sedex adapter (a file-transport program) and for the central plausibility service (PlausexCentral)
// that EVSARA reaches through it: takes the messages of the outbox, writes their receipts and the service's replies,
// and serves the adapter's monitoring URL and the service's synchronous web service on this machine.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using EVSARA.Services.PlausexCentral;

namespace SedexStandIn
{
    /// <summary>
    /// Usage: SedexAdapter.exe home [prefix [rule file]]; prefix by default http://localhost:8736/sedex/, the rule file
    /// by default regeln.xml beside the program. The home folder gets the subfolders outbox, inbox and receipts, the
    /// adapter's version in version.txt and the process id in adapter.pid.
    /// Every second each message of the outbox (envelope_*.xml, PlausexMessage, with its data file if it names one) is
    /// taken out of the outbox and gets a receipt in receipts (code 100, or 303 if the recipient is not the service's
    /// sedex id); a delivered message gets the service's reply in the inbox. GET prefix + "monitoring" answers the
    /// lines adapter=1, webproxy=1 and version=...; POST prefix + "webproxy/" with a message answers the reply.
    /// The reply: a test message is answered as a test; otherwise each dossier is checked against the rule file
    /// (read at each message) and each breach becomes a message of the dossier; an export's data file must be a zip
    /// archive holding version.xml. Runs until the process is ended.
    /// </summary>
    public sealed class SedexAdapter : IDisposable
    {
        public const string Version = "1.0.0 (Stand-in)";
        private const int c_nReceiptDelivered = SedexReceipt.StatusDelivered;
        private const int c_nReceiptUnknownRecipient = 303;

        private readonly string m_sOutbox;
        private readonly string m_sInbox;
        private readonly string m_sReceipts;
        private readonly string m_sRuleFile;
        private readonly HttpListener m_listener = new HttpListener();
        private readonly Timer m_timer;

        public static void Main(string[] args)
        {
            string sHome = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            string sPrefix = args.Length > 1 ? args[1] : "http://localhost:8736/sedex/";
            string sRuleFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regeln.xml");
            new SedexAdapter(sHome, sPrefix, sRuleFile);
            File.WriteAllText(Path.Combine(sHome, "adapter.pid"), Process.GetCurrentProcess().Id.ToString(CultureInfo.InvariantCulture));
            Console.WriteLine("sedex-Adapter: " + sHome + ", " + sPrefix + ", " + sRuleFile);
            Thread.Sleep(Timeout.Infinite);
        }

        public SedexAdapter(string sHome, string sPrefix, string sRuleFile)
        {
            m_sOutbox = Directory.CreateDirectory(Path.Combine(sHome, "outbox")).FullName;
            m_sInbox = Directory.CreateDirectory(Path.Combine(sHome, "inbox")).FullName;
            m_sReceipts = Directory.CreateDirectory(Path.Combine(sHome, "receipts")).FullName;
            m_sRuleFile = sRuleFile;
            File.WriteAllText(Path.Combine(sHome, "version.txt"), Version + Environment.NewLine);

            m_listener.Prefixes.Add(sPrefix);
            m_listener.Start();
            string sBase = new Uri(sPrefix).AbsolutePath;
            Thread thread = new Thread(() =>
            {
                while (m_listener.IsListening)
                {
                    try
                    {
                        Answer(m_listener.GetContext(), sBase);
                    }
                    catch (Exception ex) when (ex is HttpListenerException || ex is ObjectDisposedException || ex is InvalidOperationException)
                    {
                        return;
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            m_timer = new Timer(_ => TakeOutbox(), null, Timeout.Infinite, Timeout.Infinite);
            m_timer.Change(0, Timeout.Infinite);
        }

        public void Dispose()
        {
            lock (m_timer)
            {
                m_timer.Dispose();
            }
            m_listener.Close();
        }

        private void Answer(HttpListenerContext context, string sBase)
        {
            string sPath = context.Request.Url.AbsolutePath;
            int nStatus = 200;
            byte[] answer;
            try
            {
                if (context.Request.HttpMethod == "GET" && sPath == sBase + "monitoring")
                {
                    answer = Encoding.UTF8.GetBytes("adapter=1\nwebproxy=1\nversion=" + Version + "\n");
                }
                else if (context.Request.HttpMethod == "POST" && sPath.StartsWith(sBase + "webproxy"))
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        Reply(PlausexMessage.Read(context.Request.InputStream), null).Write(stream);
                        answer = stream.ToArray();
                    }
                }
                else
                {
                    nStatus = 404;
                    answer = Encoding.UTF8.GetBytes("Unbekannte Anfrage: " + sPath);
                }
            }
            catch (Exception ex)
            {
                nStatus = 400;
                answer = Encoding.UTF8.GetBytes(ex.Message);
            }
            context.Response.StatusCode = nStatus;
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
            Console.WriteLine(context.Request.HttpMethod + " " + sPath + " -> " + nStatus);
        }

        // one pass over the outbox, then the next in a second
        private void TakeOutbox()
        {
            lock (m_timer)
            {
                try
                {
                    foreach (string sEnvelope in Directory.GetFiles(m_sOutbox, PlausexMessage.EnvelopePrefix + "*.xml").OrderBy(f => File.GetLastWriteTimeUtc(f)))
                    {
                        Transmit(sEnvelope);
                    }
                    m_timer.Change(1000, Timeout.Infinite);
                }
                catch (ObjectDisposedException)
                {
                }
                catch (Exception ex)
                {
                    Console.WriteLine("outbox: " + ex.Message);
                    m_timer.Change(1000, Timeout.Infinite);
                }
            }
        }

        private void Transmit(string sEnvelope)
        {
            PlausexMessage message = SedexFile.Load<PlausexMessage>(sEnvelope);
            string sDataFile = string.IsNullOrEmpty(message.DataFile) ? null : Path.Combine(m_sOutbox, message.DataFile);
            string sSedexId = (string)XElement.Load(m_sRuleFile).Attribute("sedexId");
            bool bDelivered = message.RecipientId == sSedexId;
            PlausexMessage reply = bDelivered ? Reply(message, sDataFile) : null;

            File.Delete(sEnvelope);
            if (sDataFile != null && File.Exists(sDataFile))
            {
                File.Delete(sDataFile);
            }
            SedexFile.Save(new SedexReceipt
            {
                MessageId = message.MessageId,
                EventDate = DateTime.Now,
                StatusCode = bDelivered ? c_nReceiptDelivered : c_nReceiptUnknownRecipient,
                StatusInfo = bDelivered ? "Nachricht zugestellt." : "Empfänger unbekannt: " + message.RecipientId
            }, Path.Combine(m_sReceipts, SedexReceipt.FileName(message.MessageId)));
            if (reply != null)
            {
                SedexFile.Save(reply, Path.Combine(m_sInbox, PlausexMessage.EnvelopeFileName(reply.MessageId)));
            }
            Console.WriteLine("outbox: " + message.MessageId + (bDelivered ? " zugestellt" : " nicht zugestellt"));
        }

        /// <summary>
        /// The central service's reply to a message; sDataFile is the data file that came with it (null: none).
        /// </summary>
        private PlausexMessage Reply(PlausexMessage request, string sDataFile)
        {
            XElement rules = XElement.Load(m_sRuleFile);
            PlausexMessage reply = new PlausexMessage
            {
                MessageId = "PX-" + Guid.NewGuid().ToString("N"),
                ReferenceMessageId = request.MessageId,
                MessageType = request.MessageType,
                SenderId = (string)rules.Attribute("sedexId"),
                RecipientId = request.SenderId,
                MessageDate = DateTime.Now,
                Test = request.Test,
                Erhebungsjahr = request.Erhebungsjahr,
                Plausiversion = (string)rules.Attribute("plausiversion"),
                BoardStatus = 2
            };
            if (request.Test)
            {
                reply.Rueckmeldung = "Testnachricht empfangen und beantwortet.";
                return reply;
            }

            string sError = sDataFile == null ? null : CheckDataFile(sDataFile);
            for (int nEtappe = 1; nEtappe <= 5; nEtappe++)
            {
                reply.Etappen.Add(new PlausexEtappe { Phase = 2, Nr = nEtappe, Status = nEtappe == 4 && sError != null ? 0 : 1 });
            }
            int nMessages = 0;
            foreach (PlausexDossier dossier in request.Dossiers)
            {
                PlausexDossier checkedDossier = new PlausexDossier { Id = dossier.Id, Version = dossier.Version, Dossiernummer = dossier.Dossiernummer };
                foreach (XElement rule in rules.Elements("regel").Where(r => Breaks(dossier, r)))
                {
                    checkedDossier.Meldungen.Add(new PlausexMeldung
                    {
                        PlausiNr = (int)rule.Attribute("nr"),
                        VariabelNr = (string)rule.Attribute("varno"),
                        Phase = (int)rule.Attribute("phase"),
                        Etappe = (int)rule.Attribute("etappe"),
                        Text = rule.Value
                    });
                }
                nMessages += checkedDossier.Meldungen.Count;
                reply.Dossiers.Add(checkedDossier);
            }
            if (sError == null)
            {
                for (int nEtappe = 1; nEtappe <= 8; nEtappe++)
                {
                    reply.Etappen.Add(new PlausexEtappe { Phase = 3, Nr = nEtappe, Status = reply.Dossiers.Any(d => d.Meldungen.Any(m => m.Phase == 3 && m.Etappe == nEtappe)) ? 0 : 1 });
                }
                reply.Etappen.Add(new PlausexEtappe { Phase = 4, Nr = 1, Status = 1 });
            }
            reply.BoardStatus = sError != null || nMessages > 0 ? 3 : 2;
            reply.Rueckmeldung = sError ?? string.Format("{0} Dossier(s) geprüft, {1} Meldung(en).", reply.Dossiers.Count, nMessages);
            return reply;
        }

        private static bool Breaks(PlausexDossier dossier, XElement rule)
        {
            string sValue = dossier.Felder.Where(f => f.Name == (string)rule.Attribute("feld")).Select(f => f.Wert).FirstOrDefault();
            double dValue;
            bool bNumber = double.TryParse(sValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
            switch ((string)rule.Attribute("pruefung"))
            {
                case "leer":
                    return string.IsNullOrWhiteSpace(sValue);
                case "kleiner":
                    return bNumber && dValue < (double)rule.Attribute("wert");
                case "groesser":
                    return bNumber && dValue > (double)rule.Attribute("wert");
                default:
                    return false;
            }
        }

        // null if the export file is a zip archive holding version.xml, else what is wrong with it
        private static string CheckDataFile(string sDataFile)
        {
            if (!File.Exists(sDataFile))
            {
                return "Die Exportdatei fehlt: " + Path.GetFileName(sDataFile);
            }
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(sDataFile))
                {
                    return archive.GetEntry("version.xml") != null ? null : "Die Exportdatei enthält keine Versionsangabe.";
                }
            }
            catch (InvalidDataException)
            {
                return "Die Exportdatei ist kein gültiges Archiv.";
            }
        }
    }
}
