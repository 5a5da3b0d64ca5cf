/*
 * Contract for configuring a login dialog and then reading back the credentials it collected.
 */
using Concevis.Data.Common;
using EVSARA.UIHelpers;
namespace EVSARA.Forms.Interfaces
{
    public interface ILoginDialogSettings {

        string Caption { get; set; }

        string UserConfigKeyName { get; set; }

        DbTest DbTest { get; set; }

        void AddAppSupportedProviderClass( CDbObjectFactory.DataProviderClass providerClass );

        /// <summary>
        /// Username and Password have only getters here, so callers can read them but not set them.
        /// </summary>
        string Username { get; }

        string Password { get; }
    }

}
