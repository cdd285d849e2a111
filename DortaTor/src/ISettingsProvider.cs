using System;
using System.Windows.Forms;

namespace DortaTor
{
    /// <summary>
    /// Provides instances of settings controls that can be used for the driver.
    /// </summary>
    public interface ISettingsProvider : IDisposable
    {
        /// <summary>
        /// Gets the settings control.
        /// </summary>
        /// <value>
        /// The settings control.
        /// </value>
        Control SettingsControl { get; }

        /// <summary>
        /// Loads the settings.
        /// </summary>
        void LoadSettings();

        /// <summary>
        /// Applies the settings.
        /// </summary>
        void ApplySettings();
    }

    /// <summary>
    /// Provides instances of settings controls that can be used for the driver.
    /// </summary>
    internal interface ISettingsControlProvider
    {
        /// <summary>
        /// Gets the settings control.
        /// </summary>
        /// <value>
        /// The settings control.
        /// </value>
        ISettingsControl SettingsControl { get; }

        /// <summary>
        /// Applies the settings.
        /// </summary>
        void ApplySettings(ISettingsControl settings_control);
    }
}
