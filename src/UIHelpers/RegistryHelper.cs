using System;
using EVSARA.Services.PlausexCentral;

namespace EVSARA.UIHelpers
{
    public static class RegistryHelper
    {
        public static bool CheckRegistry()
        {
            throw new NotImplementedException("RegistryHelper.CheckRegistry");
        }

        public static string ReadProgramPath()
        {
            throw new NotImplementedException("RegistryHelper.ReadProgramPath");
        }

        public static string GetCurrentUserAutoupdateDataDir()
        {
            throw new NotImplementedException("RegistryHelper.GetCurrentUserAutoupdateDataDir");
        }

        public static bool IsRegistryFeatureAutoupdateEnabled()
        {
            throw new NotImplementedException("RegistryHelper.IsRegistryFeatureAutoupdateEnabled");
        }

        public static bool IsRegistryFeatureBoardEnabled(ref string sMessage)
        {
            throw new NotImplementedException("RegistryHelper.IsRegistryFeatureBoardEnabled");
        }

        public static bool IsRegistryFeatureSedexOptionEnabled(ref string sMessage)
        {
            throw new NotImplementedException("RegistryHelper.IsRegistryFeatureSedexOptionEnabled");
        }

        public static int GetFristInaktiveBoardEintraegeLoeschen(ref string sMessage)
        {
            throw new NotImplementedException("RegistryHelper.GetFristInaktiveBoardEintraegeLoeschen");
        }

        public static bool IsStammdatenWebserviceEnabled()
        {
            throw new NotImplementedException("RegistryHelper.IsStammdatenWebserviceEnabled");
        }

        public static bool IsStammdatenUpdateWaitTimeExpired()
        {
            throw new NotImplementedException("RegistryHelper.IsStammdatenUpdateWaitTimeExpired");
        }

        public static string GetStammdatenWebserviceUrl()
        {
            throw new NotImplementedException("RegistryHelper.GetStammdatenWebserviceUrl");
        }

        public static void UpdateStammdatenLastUpdate(DateTime dtLastUpdate)
        {
            throw new NotImplementedException("RegistryHelper.UpdateStammdatenLastUpdate");
        }

        public static string ReadFormularePath()
        {
            throw new NotImplementedException("RegistryHelper.ReadFormularePath");
        }

        public static string ReadFormularePathDefault()
        {
            throw new NotImplementedException("RegistryHelper.ReadFormularePathDefault");
        }

        public static void ReadSedexSettings(string sProfileName, SedexSettings sedexSettings)
        {
            throw new NotImplementedException("RegistryHelper.ReadSedexSettings");
        }

        public static void WriteSedexSettings(string sProfileName, SedexSettings sedexSettings)
        {
            throw new NotImplementedException("RegistryHelper.WriteSedexSettings");
        }
    }
}
