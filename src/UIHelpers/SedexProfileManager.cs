/*
 * Keeps two sedex configuration profiles, read at construction from the registry keys "sedex" and
 * "sedex2", and tracks which one is current, starting with the default. SetSedexProfile switches
 * the current profile, and TestAsyncSettings checks the current profile's async folders.
 */
using System.IO;


using EVSARA.Services.PlausexCentral;

namespace EVSARA.UIHelpers
{
    public class SedexProfileManager
    {

        private SedexSettings m_currentSedexProfile;

        private SedexSettings m_defaultSedexProfile = new SedexSettings();
        private SedexSettings m_SedexProfile2 = new SedexSettings();

        public SedexProfileManager()
        {
            RegistryHelper.ReadSedexSettings("sedex", m_defaultSedexProfile);
            RegistryHelper.ReadSedexSettings("sedex2", m_SedexProfile2);

            m_currentSedexProfile = m_defaultSedexProfile;
        }

        public SedexSettings DefaultSedexProfile
        {
            get { return m_defaultSedexProfile; }
        }

        public SedexSettings SedexProfile2
        {
            get { return m_SedexProfile2; }
        }

        public SedexSettings CurrentSedexProfile
        {
            get { return m_currentSedexProfile; }
        }

        /// <summary>
        /// Any context value other than the two handled leaves the current profile unchanged.
        /// </summary>
        public void SetSedexProfile(SedexProfileContext profileContext)
        {
            switch (profileContext)
            {
                case SedexProfileContext.DefaultProfile:
                    this.m_currentSedexProfile = m_defaultSedexProfile;
                    break;
                case SedexProfileContext.SecondProfile:
                    this.m_currentSedexProfile = m_SedexProfile2;
                    break;
            }
        }

        /// <summary>
        /// A blank path passes; only a configured path whose directory is missing makes the result
        /// false, and all four are checked without stopping early.
        /// </summary>
        public bool TestAsyncSettings()
        {
            bool bSuccess = true;
            if (!string.IsNullOrWhiteSpace(m_currentSedexProfile.Async.Home) && !Directory.Exists(m_currentSedexProfile.Async.Home)) bSuccess = false;
            if (!string.IsNullOrWhiteSpace(m_currentSedexProfile.Async.Outbox) && !Directory.Exists(m_currentSedexProfile.Async.Outbox)) bSuccess = false;
            if (!string.IsNullOrWhiteSpace(m_currentSedexProfile.Async.Inbox) && !Directory.Exists(m_currentSedexProfile.Async.Inbox)) bSuccess = false;
            if (!string.IsNullOrWhiteSpace(m_currentSedexProfile.Async.Receipt) && !Directory.Exists(m_currentSedexProfile.Async.Receipt)) bSuccess = false;
            return bSuccess;
        }
    }
}
