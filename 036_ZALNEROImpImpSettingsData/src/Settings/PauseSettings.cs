/*
 * Holds the settings of a pause test, which are a comment and a media path, on top of the shared
 * TestSettings data. LoadFromXML and SaveToXML first let the base class handle its own part, then
 * read or write these two values in a type-specific child element. Both properties raise a
 * property-changed notification only when the value actually changes.
 */
using System.Xml;

using ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    public class PauseSettings : TestSettings
    {
        /// <summary>
        /// Name of the property change that tells the unsaved state changed.
        /// </summary>
        public const string HasUnsavedSettingsChanged = "HasUnsavedSettings";

        public PauseSettings()
            : base()
        {
            // The type is fixed to Pause here, and both strings start empty rather than null, so
            // saving before any load writes empty elements.
            Testtype = ImpCommon.Enums.TestType.Pause;
            m_sComment = "";
            m_sMediaPath = "";
        }

        //----------------------------------------------------------------------------------------------------------
        public override void LoadFromXML(XmlElement element)
        {
            base.LoadFromXML(element);
            // The pause values are read from a child element of the given element, not from the
            // element itself.
            XmlElement _element = XmlHelper.SelectSingleNode(element, ISSettingsLans.eTypeSpecificSettings.Get());
            LoadSettingsFromXML(_element);
        }

        //----------------------------------------------------------------------------------------------------------
        public override XmlElement SaveToXML(XmlElement parent)
        {
            // The values go into the type-specific child element, where LoadFromXML reads them.
            XmlElement element = base.SaveToXML(parent);
            SaveSettingsToXML(XmlHelper.AddElement(element, ISSettingsLans.eTypeSpecificSettings.Get()));
            return element;
        }

        //----------------------------------------------------------------------------------------------------------
        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {
            // Each value is taken as the whole inner text of its named child element.
            m_sComment = XmlHelper.SelectSingleNode(testTypeElement, ISSettingsLans.eTestComment.Get()).InnerText;
            m_sMediaPath = XmlHelper.SelectSingleNode(testTypeElement, ISSettingsLans.eTestMediaPath.Get()).InnerText;
        }

        //----------------------------------------------------------------------------------------------------------
        public override void SaveSettingsToXML(XmlElement parent)
        {
            XmlHelper.AddElement(parent, ISSettingsLans.eTestComment.Get(), m_sComment);
            // The property returns the same field, so the comment and the media path are written
            // the same way.
            XmlHelper.AddElement(parent, ISSettingsLans.eTestMediaPath.Get(), this.MediaPath);
        }

        //----------------------------------------------------------------------------------------------------------
        #region Properties
        private string m_sMediaPath;
        public string MediaPath
        {
            get
            { return m_sMediaPath; }
            set
            {
                // Because of this equality check, assigning the current value again raises no
                // notification.
                if (value != m_sMediaPath)
                {
                    m_sMediaPath = value;
                    this.OnPropertyChanged("MediaPath");
                }
            }
        }

        private string m_sComment;
        public string Comment
        {
            get
            { return m_sComment; }
            set
            {
                // The same equality check as in MediaPath keeps repeated assignments silent.
                if (value != m_sComment)
                {
                    m_sComment = value;
                    this.OnPropertyChanged("Comment");
                }
            }
        }
        #endregion Properties
    }
}
