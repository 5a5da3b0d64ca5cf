// Stand-in for the autoupdate web service: records the infrastructure reports that EVSARA posts and answers from what it recorded.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;

namespace AutoupdateWebServiceStandIn
{
    /// <summary>
    /// Usage: AutoupdateService.exe [prefix [folder]], prefix by default
    /// http://localhost:8733/EVSARAAutoupdate/ (EVSARA's appSetting AutoUpdateWebServiceUri), folder by
    /// default "Meldungen" beside the program. POST prefix + "CheckInfrastrukturData" appends the
    /// report as one line to infrastruktur.txt and answers how many reports that carrier has made;
    /// GET prefix answers how many reports are recorded. Runs until the process is ended.
    /// </summary>
    public static class AutoupdateWebService
    {
        public static void Main(string[] args)
        {
            string sPrefix = args.Length > 0 ? args[0] : "http://localhost:8733/EVSARAAutoupdate/";
            string sFolder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Meldungen");
            Directory.CreateDirectory(sFolder);
            string sFile = Path.Combine(sFolder, "infrastruktur.txt");

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(sPrefix);
            listener.Start();
            Console.WriteLine("Autoupdate-Dienst: " + sPrefix + " -> " + sFile);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string sAnswer;
                int nStatus = 200;
                string sPath = context.Request.Url.AbsolutePath.TrimEnd('/');
                string sBase = new Uri(sPrefix).AbsolutePath.TrimEnd('/');

                if (context.Request.HttpMethod == "POST" && sPath == sBase + "/CheckInfrastrukturData")
                {
                    string sBody;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        sBody = reader.ReadToEnd();
                    }
                    NameValueCollection report = HttpUtility.ParseQueryString(sBody);
                    string sLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + sBody;
                    File.AppendAllText(sFile, sLine + Environment.NewLine, Encoding.UTF8);

                    string sTraeger = report["SozialleistungstraegerId"] ?? string.Empty;
                    int nCount = File.ReadAllLines(sFile, Encoding.UTF8)
                        .Select(line => HttpUtility.ParseQueryString(line.Substring(line.IndexOf('\t') + 1)))
                        .Count(r => (r["SozialleistungstraegerId"] ?? string.Empty) == sTraeger);
                    sAnswer = string.Format("Infrastruktur von Sozialleistungsträger {0} erfasst (Meldung {1}): Programm {2}, Datenbank {3}, Benutzer {4}.",
                        sTraeger, nCount, report["ProgramVersion"], report["DatabaseVersion"], report["BenutzerId"]);
                }
                else if (context.Request.HttpMethod == "GET" && sPath == sBase)
                {
                    int nCount = File.Exists(sFile) ? File.ReadAllLines(sFile, Encoding.UTF8).Length : 0;
                    sAnswer = string.Format("Autoupdate-Dienst: {0} Infrastrukturmeldungen erfasst.", nCount);
                }
                else
                {
                    nStatus = 404;
                    sAnswer = "Unbekannte Anfrage: " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                }

                byte[] buffer = Encoding.UTF8.GetBytes(sAnswer);
                context.Response.StatusCode = nStatus;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = buffer.Length;
                context.Response.OutputStream.Write(buffer, 0, buffer.Length);
                context.Response.Close();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " -> " + nStatus);
            }
        }
    }
}
