/*
 * Holds a print element's own field choices for clinic and client data as an XML-serializable
 * object, used when an element does not follow the global settings. The selected lists name the
 * fields to show, and the sorted lists give the order of all fields, as ShowFieldSelector fills
 * them.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
  /// <summary>
  /// General container for local print settings.
  /// </summary>
  [XmlRoot("LocalSettings")]
  public class LocalSettings
  {
    // Holds fields to show.
    private List<string> m_selectedClinicFields;
    private List<string> m_selectedClientFields;

    // Holds sorted fields.
    private List<string> m_sortedClinicFields;
    private List<string> m_sortedClientFields;

    /// <summary>
    /// These XmlArray and XmlArrayItem names fix the element names in the serialized XML, so
    /// changing them stops earlier saved XML from mapping onto the property.
    /// </summary>
    [XmlArray("SelectedClinicFields")]
    [XmlArrayItem("SelectedClinicField")]
    public List<string> SelectedClinicFields
    {
      get
      {
        return m_selectedClinicFields;
      }
      set
      {
        m_selectedClinicFields = value;
      }
    }

    [XmlArray("SelectedClientFields")]
    [XmlArrayItem("SelectedClientField")]
    public List<string> SelectedClientFields
    {
      get
      {
        return m_selectedClientFields;
      }
      set
      {
        m_selectedClientFields = value;
      }
    }

    [XmlArray("SortedClinicFields")]
    [XmlArrayItem("SortedClinicField")]
    public List<string> SortedClinicFields
    {
      get
      {
        return m_sortedClinicFields;
      }
      set
      {
        m_sortedClinicFields = value;
      }
    }

    [XmlArray("SortedClientFields")]
    [XmlArrayItem("SortedClientField")]
    public List<string> SortedClientFields
    {
      get
      {
        return m_sortedClientFields;
      }
      set
      {
        m_sortedClientFields = value;
      }
    }


    /// <summary>
    /// All four lists start empty so callers can Add without null checks; the setters can still
    /// assign null.
    /// </summary>
    public LocalSettings()
    {
      SelectedClinicFields = new List<string>();
      SelectedClientFields = new List<string>();
      SortedClinicFields = new List<string>();
      SortedClientFields = new List<string>();
    }
  }
}
