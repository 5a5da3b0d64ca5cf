// Stand-in for the master-data (Stammdaten) web service: serves the master data of its data file and says whether a
// client with a given data stand may update now.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StammdatenWebServiceStandIn
{
    /// <summary>
    /// Usage: StammdatenService.exe [prefix [data file]], prefix by default http://localhost:8734/EVSARAStammdaten/
    /// (EVSARA's registry value stammdaten\WebserviceUrl), data file by default stammdaten.xml beside the program.
    /// The data file: root Stammdaten with Stand (date of the data), GueltigAb (valid from) and Bezeichnung, one
    /// element Tabelle (Name, Bezeichnung) per table with one element Zeile per row, its columns as attributes.
    /// GET prefix + "Status?stand=yyyy-MM-dd" answers a line NoError, UpToDate (the client has this stand) or
    /// TooEarly (the data are valid only later), then a line of text; GET prefix + "Stammdaten" answers the data file.
    /// The file is read at each request. Runs until the process is ended.
    /// </summary>
    public static class StammdatenWebService
    {
        public static void Main(string[] args)
        {
            string sPrefix = args.Length > 0 ? args[0] : "http://localhost:8734/EVSARAStammdaten/";
            string sFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stammdaten.xml");
            Start(sPrefix, sFile);
            Console.WriteLine("Stammdaten-Dienst: " + sPrefix + " <- " + sFile);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on sPrefix and answers on a background thread until the listener is stopped.
        /// </summary>
        public static HttpListener Start(string sPrefix, string sFile)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(sPrefix);
            listener.Start();
            string sBase = new Uri(sPrefix).AbsolutePath.TrimEnd('/');
            Thread thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    Answer(context, sBase, sFile);
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string sBase, string sFile)
        {
            string sAnswer;
            string sContentType = "text/plain; charset=utf-8";
            int nStatus = 200;
            string sPath = context.Request.Url.AbsolutePath.TrimEnd('/');
            try
            {
                if (sPath == sBase + "/Status")
                {
                    XElement stammdaten = XElement.Load(sFile);
                    DateTime dtStand = (DateTime)stammdaten.Attribute("Stand");
                    DateTime dtGueltigAb = (DateTime)stammdaten.Attribute("GueltigAb");
                    if (context.Request.QueryString["stand"] == dtStand.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))
                    {
                        sAnswer = "UpToDate\nDie Stammdaten sind auf dem Stand vom " + dtStand.ToString("dd.MM.yyyy") + ".";
                    }
                    else if (dtGueltigAb > DateTime.Today)
                    {
                        sAnswer = "TooEarly\nDie Stammdaten vom " + dtStand.ToString("dd.MM.yyyy") + " gelten erst ab " + dtGueltigAb.ToString("dd.MM.yyyy")
                            + ". Sollen sie trotzdem jetzt übernommen werden?";
                    }
                    else
                    {
                        sAnswer = "NoError\n" + (string)stammdaten.Attribute("Bezeichnung");
                    }
                }
                else if (sPath == sBase + "/Stammdaten")
                {
                    sAnswer = File.ReadAllText(sFile, Encoding.UTF8);
                    sContentType = "application/xml; charset=utf-8";
                }
                else
                {
                    nStatus = 404;
                    sAnswer = "Unbekannte Anfrage: " + context.Request.Url.AbsolutePath;
                }
            }
            catch (Exception ex)
            {
                nStatus = 500;
                sAnswer = sFile + ": " + ex.Message;
            }

            byte[] buffer = Encoding.UTF8.GetBytes(sAnswer);
            context.Response.StatusCode = nStatus;
            context.Response.ContentType = sContentType;
            context.Response.ContentLength64 = buffer.Length;
            context.Response.OutputStream.Write(buffer, 0, buffer.Length);
            context.Response.Close();
            Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + nStatus);
        }
    }
}
