using System;

namespace EVSARA.Services.Infrastructure
{
    public static class EVSARARegistryService
    {
        public static int? GetBackupReminderInterval(string sKeyName)
        {
            throw new NotImplementedException("EVSARARegistryService.GetBackupReminderInterval");
        }

        public static int? GetBackupReminderOption(string sKeyName)
        {
            throw new NotImplementedException("EVSARARegistryService.GetBackupReminderOption");
        }

        public static DateTime? GetLastUpdateDate(string sKeyName)
        {
            throw new NotImplementedException("EVSARARegistryService.GetLastUpdateDate");
        }

        public static string GetValue(string sKeyName, string sValueName)
        {
            throw new NotImplementedException("EVSARARegistryService.GetValue");
        }

        public static int GetValue(string sKeyName, string sValueName, int nDefault)
        {
            throw new NotImplementedException("EVSARARegistryService.GetValue");
        }

        public static string ReadDataPath()
        {
            throw new NotImplementedException("EVSARARegistryService.ReadDataPath");
        }

        public static void SetValue(string sKeyName, string sValueName, object value)
        {
            throw new NotImplementedException("EVSARARegistryService.SetValue");
        }
    }
}
