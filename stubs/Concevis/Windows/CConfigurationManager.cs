// Stand-in for the vendor framework Concevis (settings): CConfigurationManager keeps settings in the current
// user's registry (HKEY_CURRENT_USER\<key>); every Scope spelling names that one store.
using System;
using System.Drawing;
using Microsoft.Win32;

namespace Concevis.Windows
{
    public static class CConfigurationManager
    {
        // Callers spell the current user's store five ways; all name one store.
        public enum Scope
        {
            CurrentUser = 0,
            User = CurrentUser,
            eUser = CurrentUser,
            UserConfig = CurrentUser,
            ConfigProgram = CurrentUser
        }

        private static object Read(string sKeyName, string sValueName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(sKeyName))
            {
                return key == null ? null : key.GetValue(sValueName);
            }
        }

        private static void Write(string sKeyName, string sValueName, object value, RegistryValueKind kind)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(sKeyName))
            {
                key.SetValue(sValueName, value, kind);
            }
        }

        public static string ReadConfigString(Scope eScope, string sKeyName, string sValueName)
        {
            return ReadConfigString(eScope, sKeyName, sValueName, string.Empty);
        }

        public static string ReadConfigString(Scope eScope, string sKeyName, string sValueName, string sDefault)
        {
            object value = Read(sKeyName, sValueName);
            return value == null ? sDefault : Convert.ToString(value);
        }

        public static int ReadConfigInt(Scope eScope, string sKeyName, string sValueName, int nDefault)
        {
            object value = Read(sKeyName, sValueName);
            int nValue;
            return value is int ? (int)value : value != null && int.TryParse(Convert.ToString(value), out nValue) ? nValue : nDefault;
        }

        public static Point ReadConfigPoint(Scope eScope, string sKeyName, string sValueName, Point ptDefault)
        {
            string[] saValue = ReadConfigString(eScope, sKeyName, sValueName, string.Empty).Split(',');
            int x, y;
            return saValue.Length == 2 && int.TryParse(saValue[0], out x) && int.TryParse(saValue[1], out y) ? new Point(x, y) : ptDefault;
        }

        public static void WriteConfigString(Scope eScope, string sKeyName, string sValueName, string sValue)
        {
            Write(sKeyName, sValueName, sValue ?? string.Empty, RegistryValueKind.String);
        }

        public static void WriteConfigInt(Scope eScope, string sKeyName, string sValueName, int nValue)
        {
            Write(sKeyName, sValueName, nValue, RegistryValueKind.DWord);
        }

        public static void WriteConfigPoint(Scope eScope, string sKeyName, string sValueName, Point ptValue)
        {
            WriteConfigString(eScope, sKeyName, sValueName, ptValue.X + "," + ptValue.Y);
        }
    }
}
