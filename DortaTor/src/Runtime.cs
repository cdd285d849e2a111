using System.Collections.Generic;
using System;
using Microsoft.Win32;

namespace DortaTor
{
    /// <summary>
    /// Determines if the required version of .Net Framework is installed.
    /// </summary>
    public static class Runtime
    {
        /// <summary>
        /// This is read from HKEY_LOCAL_MACHINE in the registry.
        /// </summary>
        private const string _KEY_PREFIX = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
        private const string _KEY_VERSION = "Version";
        private const string _KEY_SP = "SP";

        /// <summary>
        /// Gets the versions.
        /// </summary>
        public static Version[] GetRuntimeVersions()
        {
            List<Version> versions = new List<Version>();
            // OpenSubKey returns null when the key is absent, for example when no framework setup
            // key exists.
            RegistryKey runtimeKey = Registry.LocalMachine.OpenSubKey(_KEY_PREFIX);

            // Find the installed .Net Framework versions
            foreach (string keyName in runtimeKey.GetSubKeyNames())
            {
                // The "v4.0" key is skipped, and v4 is read through its "v4" key instead.
                if (keyName.StartsWith("v") && !keyName.Equals("v4.0"))
                {
                    if (keyName[1] == '1') // v1.x
                    {
                        // For v1.x the version comes from the key name itself, e.g. "v1.1.4322"
                        // becomes 1.1.4322.
                        versions.Add(new Version(keyName.TrimStart('v')));
                    }
                    else if (keyName.Equals("v4")) // v4.x
                    {
                        RegistryKey subKeys = runtimeKey.OpenSubKey(keyName);

                        // Only care about first key
                        foreach (string dotKeyName in subKeys.GetSubKeyNames())
                        {
                            versions.Add(_GetVersion(subKeys, dotKeyName));
                            break;
                        }
                    }
                    else // v2.x and v3.x
                    {
                        versions.Add(_GetVersion(runtimeKey, keyName));
                    }
                }
            }

            return versions.ToArray();
        }

        /// <summary>
        /// Reads the "Version" value as a string. A missing value makes the Version constructor
        /// throw.
        /// </summary>
        private static Version _GetVersion(RegistryKey keyPrefix, string keyName)
        {
            RegistryKey key = keyPrefix.OpenSubKey(keyName);

            return new Version((string)key.GetValue(_KEY_VERSION));
        }

        /// <summary>
        /// Checks for a .Net Framework version.
        /// </summary>
        /// <param name="major">The major.</param>
        /// <param name="minor">The minor.</param>
        /// <returns>True if found, otherwise false.</returns>
        public static bool CheckRuntime(int major, int minor)
        {
            // A service pack of 0 means no service pack check is made.
            return CheckRuntime(major, minor, 0);
        }

        /// <summary>
        /// Checks for a .Net Framework version.
        /// </summary>
        /// <param name="major">The major.</param>
        /// <param name="minor">The minor.</param>
        /// <param name="servicePack">The service pack.</param>
        /// <returns>True if found, otherwise false.</returns>
        public static bool CheckRuntime(int major, int minor, int servicePack)
        {
            if (_ContainsVersion(new Version(major, minor), servicePack))
            {
                return true;
            }

            return false;
        }

        // Do the version and service pack check work
        private static bool _ContainsVersion(Version version, int servicePack)
        {
            RegistryKey runtimeKey = Registry.LocalMachine.OpenSubKey(_KEY_PREFIX);

            // Find the installed .Net Framework versions
            foreach (string keyName in runtimeKey.GetSubKeyNames())
            {
                if (keyName.StartsWith("v") && !keyName.Equals("v4.0"))
                {
                    // ".0" is appended so that a name like "v4" still has the two parts Version
                    // requires. For example, "v2.0.50727" becomes 2.0.50727.0.
                    Version keyVersion = new Version(keyName.TrimStart('v') + ".0");

                    // Test the major version
                    if (keyVersion.Major == version.Major)
                    {
                        RegistryKey subKeys = runtimeKey.OpenSubKey(keyName);

                        if (keyName[1] == '1') // v1.x
                        {
                            // A v1 key at or above the requested version decides the result
                            // immediately.
                            if (keyVersion.CompareTo(version) >= 0)
                            {
                                return _CheckServicePack(subKeys, servicePack);
                            }
                        }
                        else if (keyName.Equals("v4")) // v4.x
                        {
                            // Only care about first key
                            foreach (string dotKeyName in subKeys.GetSubKeyNames())
                            {
                                RegistryKey dotKeys = subKeys.OpenSubKey(dotKeyName);
                                Version pointVersion = new Version((string)dotKeys.GetValue(_KEY_VERSION));

                                if (pointVersion.CompareTo(version) >= 0)
                                {
                                    return _CheckServicePack(dotKeys, servicePack);
                                }
                                break;
                            }
                        }
                        else // v2.x and v3.x
                        {
                            Version pointVersion = new Version((string)subKeys.GetValue(_KEY_VERSION));
                            if (pointVersion.CompareTo(version) >= 0)
                            {
                                return _CheckServicePack(subKeys, servicePack);
                            }
                        }
                    }
                }
            }

            return false;
        }

        private static bool _CheckServicePack(RegistryKey key, int servicePack)
        {
            if (servicePack > 0)
            {
                // The "SP" value is read as an integer and is only consulted when servicePack is
                // above 0.
                int sp = (int)key.GetValue(_KEY_SP, 0);
                return sp >= servicePack;
            }

            return true;
        }
    }
}
