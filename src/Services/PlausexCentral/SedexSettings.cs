/*
 * Settings for the traffic with PlausexCentral: Common for sender, message ids and retries, Sync
 * for the web service, Async for the sedex adapter's folders.
 */
using System;

namespace EVSARA.Services.PlausexCentral
{
    public class SedexSettings
    {
        public SedexCommonSettings Common { get; set; } = new SedexCommonSettings();

        public SedexSyncSettings Sync { get; set; } = new SedexSyncSettings();

        public SedexAsyncSettings Async { get; set; } = new SedexAsyncSettings();
    }

    public class SedexCommonSettings
    {
        public string SenderId { get; set; }

        /// <summary>
        /// Put before the GUID in each message id, as prefix-guid.
        /// </summary>
        public int MessageIdPrefix { get; set; }

        /// <summary>
        /// Repeats after a failed web service call; 2 allows up to three calls.
        /// </summary>
        public int RetryLimit { get; set; }

        public int RetryDelay { get; set; }

        public Uri MonitoringUrl { get; set; }
    }

    public class SedexSyncSettings
    {
        public int Active { get; set; }

        public Uri UrlBase { get; set; }

        public int MessageType { get; set; }

        /// <summary>
        /// HTTP timeout in seconds; 0 or less keeps the HttpClient default.
        /// </summary>
        public int ResponseTimeout { get; set; }

        public int ResponseTimeoutTest { get; set; }
    }

    public class SedexAsyncSettings
    {
        public int Active { get; set; }

        public string RecipientId { get; set; }

        public int MessageType { get; set; }

        public string Home { get; set; }

        public string Outbox { get; set; }

        public string Inbox { get; set; }

        public string Receipt { get; set; }

        /// <summary>
        /// Seconds the asynchronous way waits; values below 1 count as 1.
        /// </summary>
        public int ResponseTimeout { get; set; }

        public int ResponseTimeoutTest { get; set; }

        public int ExecuteBackup { get; set; }
    }
}
