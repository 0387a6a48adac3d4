/*
 * Stores and reads named settings under subkeys of a fixed per-user registry key, with string, int
 * and bool overloads. Writers create the subkey if needed and swallow write errors. Readers open
 * the subkey read-only and return the caller's default whenever the key or value is missing or
 * cannot be parsed. A value written by WriteToReg therefore round-trips through the matching
 * ReadFromReg overload.
 */
using Microsoft.Win32;
using System;

namespace WordKutools2
{
    class RegistryCls
    {
        /// <summary>
        /// レジストリに書き込む
        /// </summary>
        public static void WriteToReg(string RootKey, string ValueName, string Value)
        {


            RegistryKey theKey;
            // CreateSubKey opens the subkey or creates it along with any missing parents. The
            // string value is stored as REG_SZ.
            theKey = Registry.CurrentUser.CreateSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey);
            if (theKey != null)
            {
                try
                {
                    theKey.SetValue(ValueName, Value);
                }
                catch
                {
                }
                theKey.Close();
            }
            else
            {
                // Only reached when CreateSubKey returned null; the same call is made once more
                // and its result is not used.
                Registry.CurrentUser.CreateSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey);
            }
        }

        /// <summary>
        /// レジストリに書き込む
        /// </summary>
        public static void WriteToReg(string RootKey, string ValueName, Int32 Value)
        {


            RegistryKey theKey;
            theKey = Registry.CurrentUser.CreateSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey);
            if (theKey != null)
            {
                try
                {
                    // An Int32 value is stored as REG_DWORD.
                    theKey.SetValue(ValueName, Value);
                }
                catch
                {
                }
                theKey.Close();
            }
            else
            {
                Registry.CurrentUser.CreateSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey);
            }
        }

        public static void WriteToReg(string RootKey, string ValueName, bool Value)
        {


            RegistryKey theKey;
            theKey = Registry.CurrentUser.CreateSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey);
            if (theKey != null)
            {
                try
                {
                    // A bool is stored as its string form, True or False, which the bool overload
                    // of ReadFromReg parses back.
                    theKey.SetValue(ValueName, Value);
                }
                catch
                {
                }
                theKey.Close();
            }
            else
            {
                Registry.CurrentUser.CreateSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey);
            }
        }

        /// <summary>
        /// レジストリから読み込む
        /// </summary>
        public static string ReadFromReg(string RootKey, string ValueName, string DefaultValue)
        {
            string result = DefaultValue;
            RegistryKey theKey;
            theKey = Registry.CurrentUser.OpenSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey, false);
            if (theKey != null)
            {
                try
                {
                    // A missing value makes GetValue return null, so ToString throws and the
                    // default is kept.
                    result = theKey.GetValue(ValueName).ToString();
                }
                catch
                {
                }
                theKey.Close();
            }
            return result;
        }

        public static int ReadFromReg(string RootKey, string ValueName, int DefaultValue)
        {
            int result = DefaultValue;
            RegistryKey theKey;
            theKey = Registry.CurrentUser.OpenSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey, false);
            if (theKey != null)
            {
                try
                {
                    // Parsing the text form accepts either a DWORD or a numeric string, so "42"
                    // gives 42. Anything else keeps the default.
                    result = Int32.Parse(theKey.GetValue(ValueName).ToString());
                }
                catch
                {
                }
                theKey.Close();
            }
            return result;
        }

        public static bool ReadFromReg(string RootKey, string ValueName, bool DefaultValue)
        {
            bool result = DefaultValue;
            RegistryKey theKey;
            theKey = Registry.CurrentUser.OpenSubKey(@"Software\ZallaRix\Kutools for Word" + "\\" + RootKey, false);
            if (theKey != null)
            {
                try
                {
                    // bool.Parse accepts True or False in any letter case, with surrounding
                    // whitespace. Other text, such as 1, keeps the default.
                    result = bool.Parse(theKey.GetValue(ValueName).ToString());
                }
                catch (Exception exp)
                {
                }
                theKey.Close();
            }
            return result;
        }
    }
}
