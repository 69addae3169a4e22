using System;
using System.ComponentModel;
using System.Xml;

using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Annotations;
using ZALNERO.Imp.ImpUIControlSettings;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// A test setting abstract class.
    /// </summary>
    public abstract class TestSettings : INotifyPropertyChanged
    {
        #region Private Members

        //Test type
        private TestType testType = TestType.Invalid;

        //Auto run option
        protected bool autoRun = true;

        //Test name
        protected string testName = "";

        //Test settings for this test
        private TestViewSettings testViewSettings = new TestViewSettings();

        //Has unsaved settings
        private bool unsavedSettings;

        /// <summary>
        /// Test unique identifier
        /// </summary>
        protected Guid guid = Guid.NewGuid();

        /// <summary>
        /// Property changed event
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Name of the root node the test settings are saved under (Protocol reads its tests from
        /// its Test children).
        /// </summary>
        protected readonly string rootName = "Test";

        #endregion Private Members

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        protected TestSettings()
        {
            //Nothing
        }

        /// <summary>
        /// To string override.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return TestName;
        }

        #region Public Functions

        /// <summary>
        /// Loads from XML.
        /// </summary>
        /// <param name="rootElement">The root element.</param>
        public virtual void LoadFromXML(XmlElement rootElement)
        {
            XmlElement node;
            // Two root layouts are accepted; the first one found wins, and if neither exists the
            // method returns with nothing loaded.
            node = XmlHelper.SelectSingleNode(rootElement, "PreciseSettingsData/Settings/Test");
            if (node == null)
                node = XmlHelper.SelectSingleNode(rootElement, "IndustrialSettingsData/Settings/Test");
            if (node == null)
                return;
            // The element name of the test node's first child element is parsed as the type; an
            // unknown name throws from Enum.Parse.
            this.Testtype = (TestType)Enum.Parse(typeof(TestType), node.SelectSingleNode("*").Name);

            // Name and Guid are read directly under rootElement, matching the layout SaveToXML
            // writes; a missing Name becomes empty, and a missing Guid keeps the current one.
            TestName = XmlHelper.ReadValue(rootElement, "Name", string.Empty);
            Guid = XmlHelper.ReadValue<Guid>(rootElement, "Guid", Guid);
        }

        /// <summary>
        /// Serializes to XML.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <returns>XmlElement.</returns>
        public virtual XmlElement SaveToXML(XmlElement parent)
        {
            // Saving writes Guid and Name first, then SubtestKind/<type> (where Protocol reads the
            // test's type from) and Settings/Test/<type>.
            XmlElement rootElement = XmlHelper.AddElement(parent, rootName);

            XmlHelper.AddElement(rootElement, "Guid", Guid.ToString());
            XmlHelper.AddElement(rootElement, "Name", testName);
            XmlHelper.AddElement(XmlHelper.AddElement(rootElement, "SubtestKind"), Testtype.ToString());

            XmlElement settingsElement = XmlHelper.AddElement(rootElement, "Settings");
            XmlElement testParentNode = XmlHelper.AddElement(settingsElement, "Test");
            XmlElement test = XmlHelper.AddElement(testParentNode, Testtype.ToString());

            // The subclass fills the type element, and it runs before the flag is cleared so a
            // change it raises there is still cleared by the save.
            SaveSettingsToXML(test);

            // This must come last: the property setters above mark the settings unsaved, so
            // clearing earlier would leave the flag set after a successful save.
            HasUnsavedSettings = false;
            return rootElement;
        }

        /// <summary>
        /// Loads the settings from XML.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public abstract void LoadSettingsFromXML(XmlElement parent);

        /// <summary>
        /// Serializes the settings to XML.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public abstract void SaveSettingsToXML(XmlElement parent);

        /// <summary>
        /// Gets the age category.
        /// </summary>
        /// <returns></returns>
        public virtual AgeCategory GetAgeCategory()
        {
            // Base tests have no age category and return the enum's zero value; subclasses
            // override this.
            return default(AgeCategory);
        }
        #endregion Public Functions

        #region Properties

        /// <summary>
        /// Gets or sets the test type.
        /// </summary>
        /// <value>The test type.</value>
        public TestType Testtype
        {
            get { return testType; }
            set
            {
                if (value == testType)
                    return;
                testType = value;
                OnPropertyChanged("Testtype");
            }
        }

        /// <summary>
        /// Gets or sets the name of the test.
        /// </summary>
        /// <value>The name of the test.</value>
        public string TestName
        {
            get { return testName; }
            set
            {
                if (value == testName)
                    return;
                testName = value;
                OnPropertyChanged("TestName");
            }
        }

        /// <summary>
        /// Gets or sets the auto run.
        /// </summary>
        /// <value>The auto run.</value>
        public bool AutoRun
        {
            get { return autoRun; }
            set
            {
                if (value.Equals(autoRun))
                    return;
                autoRun = value;
                OnPropertyChanged("AutoRun");
            }
        }

        /// <summary>
        /// Gets or sets the test view settings.
        /// </summary>
        /// <value>The test view settings.</value>
        public TestViewSettings TestViewSettings
        {
            get { return testViewSettings; }
            set
            {
                // Compares by Equals, so an equal but different instance is not stored and raises
                // no notification.
                if (Equals(value, testViewSettings))
                    return;
                testViewSettings = value;
                OnPropertyChanged("TestViewSettings");
            }
        }

        /// <summary>
        /// Gets or sets whether this test has unsaved settings. This can either be properties or test view settings.
        /// </summary>
        public bool HasUnsavedSettings
        {
            get { return unsavedSettings; }
            set
            {
                if (value.Equals(unsavedSettings))
                    return;
                unsavedSettings = value;
                OnPropertyChanged("HasUnsavedSettings");
            }
        }

        /// <summary>
        /// Each test has a unique guid associated to it.
        /// </summary>
        public Guid Guid
        {
            get { return guid; }
            // The setter is private so the identifier changes only when it is loaded from XML.
            private set
            {
                if (value.Equals(guid))
                    return;
                guid = value;
                OnPropertyChanged("Guid");
            }
        }

        #endregion Properties

        #region Protected Functions

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged(string propertyName)
        {
            // Any other property change marks the settings dirty; excluding this name stops the
            // flag's own change notice from setting itself back to true.
            if (propertyName != "HasUnsavedSettings")
            {
                HasUnsavedSettings = true;
            }

            // The handler is copied to a local so that a subscriber removed on another thread
            // between the check and the call cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Protected Functions
    }
}
