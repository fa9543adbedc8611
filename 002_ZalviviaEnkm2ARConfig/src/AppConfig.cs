/*
 * Keeps one process-wide settings object, read from or written to an XML file beside the
 * executable, and exposes its fields through static properties. The static constructor runs before
 * any static member is first used, so every property reads either the object read from disk or,
 * when the file is absent, a fresh default that is saved at once. Changes stay in memory until
 * Save is called.
 */
namespace Zalvivia.Enkm2AR.Config {

    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;
    using Ixnovio.Utils;    

    public class Appearance {

        public Rectangle Bounds;
        public FormWindowState WindowState;
    }

    public class TestLinkSettings {

        public bool Rs485;
        public string IpAddress;
        public ushort Port;
    }

    public class AppConfig {

        private static AppConfig instance;

        public String currentConfigName;
        public Appearance appearance;
        public TestLinkSettings testLinkSettings;
        public bool showMetersPoll;
        public int splitterPos;
        
        /// <summary>
        /// A file that exists but cannot be deserialized makes this constructor throw, and the type
        /// then stays unusable for the rest of the process.
        /// </summary>
        static AppConfig() {

            FileInfo f = new FileInfo(cfgFilePath());

            if (!f.Exists) {

                // The default object leaves appearance and testLinkSettings null, so callers of
                // those properties must handle null on a first run.
                instance = defaultInstance();
                Save();
                return;
            }

            using (FileStream fs = new FileStream(f.FullName, FileMode.Open)) {

                XmlSerializer xmls = new XmlSerializer(typeof(AppConfig));
                instance = (AppConfig)xmls.Deserialize(fs);
            }
        }

        private static string cfgFilePath() {

            return String.Format("{0}\\apcfg.xml", Application.StartupPath);
        }

        private static AppConfig defaultInstance() {

            return new AppConfig();
        }

        public static void Save() {

            if (instance == null)
                instance = defaultInstance();

            // FileMode.Create replaces any existing file, so each save writes the whole object
            // afresh.
            using (FileStream fs = new FileStream(cfgFilePath(), FileMode.Create)) {

                XmlSerializer xmls = new XmlSerializer(typeof(AppConfig));
                xmls.Serialize(fs, instance);
            }
        }

        public static String CurrentConfigName {

            get { return instance.currentConfigName; }
            set { instance.currentConfigName = value; }
        }

        public static Appearance Appearance {

            get { return instance.appearance; }
            set { instance.appearance = value; }
        }

        public static TestLinkSettings TestLinkSettings {

            get { return instance.testLinkSettings; }
            set { instance.testLinkSettings = value; }
        }

        public static bool ShowMetersPoll {

            get { return instance.showMetersPoll; }
            set { instance.showMetersPoll = value; }
        }

        public static int SplitterPos{

            get { return instance.splitterPos; }
            set { instance.splitterPos = value; }
        }

        /// <summary>
        /// XmlSerializer builds the object through the parameterless constructor, so this
        /// initializer gives true whenever the file lacks the element.
        /// </summary>
        public bool labelsVisible = true;
        public static bool LabelsVisible{

            get { return instance.labelsVisible; }
            set { instance.labelsVisible = value; }
        }
    }
}
