/*
 * Keeps four display preferences (flat style name, highlight color name, multiline tabs, visual
 * styles) and saves them to or loads them from an XML file at the path given to the constructor.
 * XmlSerializer writes and reads the four public read/write properties. Loading builds a temporary
 * instance and copies its values into this one. Each setter raises a changed flag only when the
 * value really differs, and a load clears that flag again. Any failure during a save or load is
 * swallowed, so the caller is never told that it failed.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace SPISupport
{
    public class ApplicationSettings
    {
        #region Private Member Variables
        /// <summary>
        /// Set by a property setter when a value changes, and cleared after a successful load.
        /// </summary>
        private bool m_appsettings_changed;
        private string m_settings_file;
        #endregion

        #region Constructors
        /// <summary>
        /// XmlSerializer builds instances through this constructor when it deserializes, so such an
        /// instance has no settings path and starts with null strings and false flags until the XML
        /// fills them.
        /// </summary>
        public ApplicationSettings()
        {
        }

        public ApplicationSettings(string settings_file)
        {
            this.m_settings_file = settings_file;
            // Stored as the enum member's name, which is "Standard".
            this.m_flat_style = System.Windows.Forms.FlatStyle.Standard.ToString();
            // Stored as the color's name, which is "Yellow".
            this.m_highlight_color = Color.Yellow.Name;
            this.m_multiline_tabs = false;
            this.m_visual_styles = true;
        }
        #endregion

        #region Save and Restore Application Settings
        public void SaveAppSettings()
        {
            StreamWriter writer = null;
            try
            {
                // Create an XmlSerializer for the AppSettings type.
                XmlSerializer ser = new XmlSerializer(typeof(ApplicationSettings));
                // With no path set, the StreamWriter constructor throws, and the catch below
                // leaves nothing written.
                writer = new StreamWriter(m_settings_file);

                // Serialize the settings, and close the TextWriter.
                ser.Serialize(writer, this);
            }
            catch (Exception)
            {
                // Do nothing
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// If the file does not exist, the current values (the constructor defaults) are kept. If
        /// deserialization throws, nothing is copied, because the copy happens only after it
        /// returns.
        /// </summary>
        public void LoadAppSettings()
        {
            XmlSerializer ser = null;
            FileStream fs = null;

            try
            {
                // Create an XmlSerializer for the AppSettings type.
                ser = new XmlSerializer(typeof(ApplicationSettings));
                FileInfo file = new FileInfo(m_settings_file);
                if (file.Exists)
                {
                    fs = file.OpenRead();
                    // Read the settings file into a AppSettings instance.
                    ApplicationSettings settings = (ApplicationSettings)ser.Deserialize(fs);

                    // Assigns the fields directly rather than through the setters, so the copy
                    // itself does not mark the settings as changed.
                    m_flat_style = settings.FlatStyle;
                    m_highlight_color = settings.HighlightColor;
                    m_multiline_tabs = settings.MultiLineTabs;
                    m_visual_styles = settings.VisualStyles;
                    m_appsettings_changed = false;
                }
            }
            catch (Exception)
            {
                // Do nothing
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }
        #endregion

        #region Application Settings Properties
        public string FlatStyle
        {
            get { return m_flat_style; }
            set
            {
                // Comparing first means that assigning the same value again leaves the changed
                // flag as it was.
                if (value != m_flat_style)
                {
                    m_flat_style = value;
                    m_appsettings_changed = true;
                }
            }
        }

        public string HighlightColor
        {
            get { return m_highlight_color; }
            set
            {
                if (value != m_highlight_color)
                {
                    m_highlight_color = value;
                    m_appsettings_changed = true;
                }
            }
        }

        public bool MultiLineTabs
        {
            get { return m_multiline_tabs; }
            set {
                if (value != m_multiline_tabs)
                {
                    m_multiline_tabs = value;
                    m_appsettings_changed = true;
                }
            }
        }

        public bool VisualStyles
        {
            get { return m_visual_styles; }
            set
            {
                if (value != m_visual_styles)
                {
                    m_visual_styles = value;
                    m_appsettings_changed = true;
                }
            }
        }
        #endregion

        private bool m_multiline_tabs;
        private bool m_visual_styles;
        private string m_flat_style;
        private string m_highlight_color;
    }
}
