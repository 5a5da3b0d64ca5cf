using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace EVSARA.Services.PlausexCentral
{
    /// <summary>
    /// A message between EVSARA and the central plausibility service (PlausexCentral), one XML format for request and
    /// reply: sent as the body of the synchronous web service call, or through the sedex adapter as the file
    /// envelope_&lt;messageId&gt;.xml (with an export, its data file beside it). A request carries the dossiers with their
    /// fields (table.column), a reply the same dossiers with the service's messages, the board status, the steps
    /// (etappen) of the processing and referenceMessageId = the request's messageId. A test message carries no dossiers
    /// and is answered as a test.
    /// </summary>
    [XmlRoot("plausexMessage")]
    public class PlausexMessage
    {
        public const string EnvelopePrefix = "envelope_";

        [XmlAttribute("messageId")]
        public string MessageId { get; set; }

        [XmlAttribute("referenceMessageId")]
        public string ReferenceMessageId { get; set; }

        [XmlAttribute("messageType")]
        public int MessageType { get; set; }

        [XmlAttribute("senderId")]
        public string SenderId { get; set; }

        [XmlAttribute("recipientId")]
        public string RecipientId { get; set; }

        [XmlAttribute("messageDate")]
        public DateTime MessageDate { get; set; }

        [XmlAttribute("test")]
        public bool Test { get; set; }

        [XmlAttribute("erhebungsjahr")]
        public int Erhebungsjahr { get; set; }

        [XmlAttribute("programVersion")]
        public string ProgramVersion { get; set; }

        /// <summary>
        /// The data file sent with the message (an export), in the same folder.
        /// </summary>
        [XmlAttribute("dataFile")]
        public string DataFile { get; set; }

        [XmlAttribute("plausiversion")]
        public string Plausiversion { get; set; }

        /// <summary>
        /// board_status_id of the reply: 2 processed, 3 faulty.
        /// </summary>
        [XmlAttribute("boardStatus")]
        public int BoardStatus { get; set; }

        [XmlElement("rueckmeldung")]
        public string Rueckmeldung { get; set; }

        [XmlElement("dossier")]
        public List<PlausexDossier> Dossiers { get; set; } = new List<PlausexDossier>();

        [XmlElement("etappe")]
        public List<PlausexEtappe> Etappen { get; set; } = new List<PlausexEtappe>();

        public static string EnvelopeFileName(string sMessageId)
        {
            return EnvelopePrefix + sMessageId + ".xml";
        }

        public static PlausexMessage Read(Stream stream)
        {
            return (PlausexMessage)new XmlSerializer(typeof(PlausexMessage)).Deserialize(stream);
        }

        public void Write(Stream stream)
        {
            new XmlSerializer(typeof(PlausexMessage)).Serialize(stream, this);
        }
    }

    /// <summary>
    /// The sedex adapter's receipt of a message it took from the outbox: receipt_&lt;messageId&gt;.xml in the receipt folder;
    /// status code 100 = delivered, any other = not delivered (statusInfo says why).
    /// </summary>
    [XmlRoot("receipt")]
    public class SedexReceipt
    {
        public const int StatusDelivered = 100;

        [XmlAttribute("messageId")]
        public string MessageId { get; set; }

        [XmlAttribute("statusCode")]
        public int StatusCode { get; set; }

        [XmlAttribute("eventDate")]
        public DateTime EventDate { get; set; }

        [XmlText]
        public string StatusInfo { get; set; }

        public static string FileName(string sMessageId)
        {
            return "receipt_" + sMessageId + ".xml";
        }
    }

    /// <summary>
    /// Reading and writing the sedex files (messages and receipts).
    /// </summary>
    public static class SedexFile
    {
        public static T Load<T>(string sFile)
        {
            using (FileStream stream = File.OpenRead(sFile))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes the file under a temporary name first, so that a reader never sees it half written.
        /// </summary>
        public static void Save(object value, string sFile)
        {
            string sTemp = sFile + ".tmp";
            using (FileStream stream = File.Create(sTemp))
            {
                new XmlSerializer(value.GetType()).Serialize(stream, value);
            }
            File.Move(sTemp, sFile);
        }
    }

    public class PlausexDossier
    {
        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlAttribute("version")]
        public int Version { get; set; }

        [XmlAttribute("dossiernummer")]
        public int Dossiernummer { get; set; }

        [XmlElement("feld")]
        public List<PlausexFeld> Felder { get; set; } = new List<PlausexFeld>();

        [XmlElement("meldung")]
        public List<PlausexMeldung> Meldungen { get; set; } = new List<PlausexMeldung>();
    }

    public class PlausexFeld
    {
        /// <summary>
        /// table.column, e.g. sh_dossier.anz_personen_ue
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// The value in invariant form (dates yyyy-MM-dd).
        /// </summary>
        [XmlText]
        public string Wert { get; set; }
    }

    public class PlausexMeldung
    {
        [XmlAttribute("plausiNr")]
        public int PlausiNr { get; set; }

        [XmlAttribute("variabelNr")]
        public string VariabelNr { get; set; }

        [XmlAttribute("phase")]
        public int Phase { get; set; }

        [XmlAttribute("etappe")]
        public int Etappe { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    public class PlausexEtappe
    {
        [XmlAttribute("phase")]
        public int Phase { get; set; }

        [XmlAttribute("nr")]
        public int Nr { get; set; }

        /// <summary>
        /// 1 done, 0 not done (a step with messages).
        /// </summary>
        [XmlAttribute("status")]
        public int Status { get; set; }

        [XmlText]
        public string Meldung { get; set; }
    }
}
