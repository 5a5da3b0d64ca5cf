using EVSARA.Services.Infrastructure;
using EVSARA.ViewModels;

namespace EVSARA.Factories
{
    /// <summary>
    /// ViewModelFactory (Factory Method-Pattern).
    /// </summary>
    public static class ViewModelFactory
    {
        /// <summary>
        /// Erstellt ein ViewModel.
        /// </summary>
        /// <typeparam name="T">Viewmodel <see cref="IDossierBackupViewModel"/>.</typeparam>
        /// <param name="args">Parameter-Set.</param>
        /// <returns>Viewmodel.</returns>
        public static T GetInstance<T>(params object[] args)
        {
            object ret = default(T);

            if (args != null && args.Length != 0)
            {
                if (typeof(T) == typeof(IDossierBackupViewModel))
                {
                    ret = new DossierBackupViewModel(Program.s_sUserConfigKeyName + "\\user", (bool)args[0], new RegistryActions());
                }
            }

            // With null or empty args, or any other type, ret stays default(T) and that is
            // returned.
            return (T)(dynamic)ret;
        }
    }
}
