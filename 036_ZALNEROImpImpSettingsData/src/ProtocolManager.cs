using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using ZALNERO.Imp.ImpSettingsData.Annotations;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpSettingsData.Settings;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Common;
using ZALNERO.Imp.ImpSettingsData.Properties;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.XmlTools;

namespace ZALNERO.Imp.ImpSettingsData
{
  public class ProtocolManager : IEnumerable<Protocol>, INotifyPropertyChanged, System.Collections.Specialized.INotifyCollectionChanged
  {
    private readonly ISuiteLogic m_suite;

    private Protocol    m_protocolBackend, m_protocolDefault;
    

    private Dictionary<Guid, Protocol> m_protocols = new Dictionary<Guid, Protocol>();

    //arbitrary protocol fixed for all machines
    private Protocol         m_fixedProtocol;
    private XmlDocument   m_userSettingsXMLfile;
    private XmlDocument m_defaultSettingsXMLfile;
    private readonly XmlDocument m_hiddenProtocolXmlfile;

    private bool m_hasFailedToLoadXmlFile;
    private string m_errorMessageOnStart;
    private bool m_isPcControlled;

    [NotifyPropertyChangedInvocator]
    private void OnPropertyChanged(string propertyName)
    {
      PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public event PropertyChangedEventHandler PropertyChanged = delegate {};

    #region class c-tors:

    public ProtocolManager(ISuiteLogic suite)
    {
      m_suite = suite;

      // создаем пустые файлы
      m_userSettingsXMLfile = XmlHelper.CreateDocument(Protocol.RootNameMain, Protocol.RootName, ProtocolList.ListName);
      m_defaultSettingsXMLfile = XmlHelper.CreateDocument(Protocol.RootNameMain, Protocol.RootName, ProtocolList.ListName);
      m_hiddenProtocolXmlfile = XmlHelper.CreateDocument("HiddenProtocols");

      // Loading runs before the fallback protocol is assigned, so the current protocol is not yet
      // set while the files are read.
      LoadAndMergeXmlFiles();

      // Создаем один стандартный протокол на случай, если данные считать не получилось
      m_protocolDefault = new Protocol();
      m_protocolDefault.Name = "Default";
      var test = m_protocolDefault.AddTest(TestType.Tympanometry);
      test.TestName = "Default";

      m_protocolBackend = m_protocolDefault;
      
      // The manager starts outside PC-controlled mode, so selection changes are not saved until
      // UpdatePcControlledMode(true) is called.
      UpdatePcControlledMode(false);
    }

    private ProtocolManager()
    {
      //test constructor
    }

    #endregion


    #region --   public       --

    /// <summary>
    /// Начальный протокол
    /// </summary>
    public Protocol CurrentProtocol
    {
      // A fixed protocol overrides any selection, and the setter ignores assignments while one is
      // set.
      get { return m_fixedProtocol == null ? m_protocolBackend : m_fixedProtocol; }
      set
      {
        //если есть 'фиксированный' протокол
        if (m_fixedProtocol != null)
          return;

        // применить протокол если другой
        if (m_protocolBackend == value)
          return;

        m_protocolBackend = value;

        if (m_protocolBackend != null)
          SaveLastUserProtocol();
        OnPropertyChanged("CurrentProtocol");
      }
    }
    public Protocol DefaultProtocol
    {
      get { return m_protocolDefault; }
    }

    private void SaveLastUserProtocol()
    {
      // The last selected protocol is persisted only in PC-controlled mode.
      if (!IsPcControlled)
        return;

      XmlHelper.SelectSingleNode(m_userSettingsXMLfile.DocumentElement, ProtocolList.SettingNode)
        .InnerText = m_protocolBackend.Name;
      m_userSettingsXMLfile.Save(m_suite.SuiteSettingsPath + DataBase.ProtocolsDir + DataBase.SettingsFileName);
    }




    //list of procotols, which are displayed by options for user
    public IEnumerable<Protocol> Procotocols
    {
      get
      {
        // A fixed protocol makes it the only one shown to the user.
        if (m_fixedProtocol != null)
        {
          var protocols = new List<Protocol>();
          protocols.Add(m_fixedProtocol);
          return protocols;
        }
        return m_protocols.Values;
      }
    }

       


		public bool HasFaildToLoadXMLFile 
		{ 
			get { return m_hasFailedToLoadXmlFile; } 
		}
		public string ErrorMessageOnStart
		{
      get { return m_errorMessageOnStart; }
		}
    public Protocol FixedProtocol
    {
      get { return m_fixedProtocol; }
      set
      {
        if (m_fixedProtocol == value)
          return;
        m_fixedProtocol = value;
        OnPropertyChanged("FixedProtocol");
        OnPropertyChanged("Procotocols");
      }
    }

    public bool IsPcControlled
    {
      get { return m_isPcControlled; }
      private set { m_isPcControlled = value; }
    }

    #endregion


    #region --   Misc         --

    private void LoadAndMergeXmlFiles()
    {
      var protocolsDir = m_suite.SuiteSettingsPath + DataBase.ProtocolsDir;
      if (!Directory.Exists(protocolsDir))
        Directory.CreateDirectory(protocolsDir);

      // 1) загружаем пользовательские настройки
      try
      {
        var xsdValidatorUser = new XmlValidator(protocolsDir + DataBase.SettingsFileName, protocolsDir + DataBase.SettingsXdsFileName);
        // A schema failure is recorded, but the file is still loaded, so later steps may meet
        // missing nodes.
        if (!xsdValidatorUser.Validate())
        {
          m_hasFailedToLoadXmlFile = true;
          // Only the first validation error is kept, and each error is appended after a newline,
          // so the message starts with a blank line.
          m_errorMessageOnStart = ErrorMessageOnStart + 
          Environment.NewLine + 
          (string)xsdValidatorUser.GetErrors()[0];
        }
        LoadXmlData(ref m_userSettingsXMLfile, protocolsDir + DataBase.SettingsFileName, false);
      }
      catch (XmlException )
      {
        m_hasFailedToLoadXmlFile = true;
        m_errorMessageOnStart = ErrorMessageOnStart + Environment.NewLine + Resources.ImpUserSettingWrongFileFormat;
        // The failed load left the document empty; it gets the nodes of a new user file.
        m_userSettingsXMLfile = XmlHelper.CreateDocument(Protocol.RootNameMain, Protocol.RootName, ProtocolList.ListName);
        XmlHelper.AutoGetElement(m_userSettingsXMLfile.DocumentElement, ProtocolList.SortNode);
        XmlHelper.AutoGetElement(m_userSettingsXMLfile.DocumentElement, ProtocolList.SettingNode);
        XmlHelper.AutoGetElement(m_userSettingsXMLfile.DocumentElement, ProtocolList.ProcotolsNode);
      }
      catch (FileNotFoundException)
      {
        //'user.settings.xml'  not found --> create it

        m_userSettingsXMLfile = XmlHelper.CreateDocument(Protocol.RootNameMain, Protocol.RootName, ProtocolList.ListName);
        // A new user file gets empty sort, setting and protocol list nodes (at the paths the
        // later steps select them by), because they use the results without a null check.
        var xmlOtherNode = XmlHelper.AddElement(m_userSettingsXMLfile.DocumentElement, Protocol.RootNameOtherSettings);
        XmlHelper.AutoGetElement(m_userSettingsXMLfile.DocumentElement, ProtocolList.SortNode);
        XmlHelper.AutoGetElement(m_userSettingsXMLfile.DocumentElement, ProtocolList.SettingNode);
        XmlHelper.AutoGetElement(m_userSettingsXMLfile.DocumentElement, ProtocolList.ProcotolsNode);
      }

      // 2) загружаем заводские настройки
      try
      {
        var xsdValidatorFactory = new XmlValidator(protocolsDir + DataBase.FactorySettingsFileName, protocolsDir + DataBase.FactorySettingsXdsFileName);
        if (!xsdValidatorFactory.Validate())
        {
          m_hasFailedToLoadXmlFile = true;
          m_errorMessageOnStart = ErrorMessageOnStart + 
          Environment.NewLine +
          (string)xsdValidatorFactory.GetErrors()[0];
        }
        LoadXmlData(ref m_defaultSettingsXMLfile, protocolsDir + DataBase.FactorySettingsFileName, true);
      }
      catch (XmlException)
      {
        m_hasFailedToLoadXmlFile = true;
        m_errorMessageOnStart = ErrorMessageOnStart + Environment.NewLine + Resources.ImpFactorySettingWrongFileFormat;
      }
      catch (FileNotFoundException)
      {
        //'factory.protocols.settings.xml' not found 
        m_defaultSettingsXMLfile = XmlHelper.CreateDocument(Protocol.RootNameMain);
      }

      // This step needs the sort node; a new user file and one that failed to parse get an empty
      // one above.
      var sortNodeElement = XmlHelper.SelectSingleNode(m_userSettingsXMLfile.DocumentElement, ProtocolList.SortNode);

      int i = 0;
      // Only protocols found in the user sort list get a SortIndex, numbered 0, 1, 2 in list
      // order. GUIDs with no loaded protocol are skipped without using a number, and a malformed
      // GUID text throws FormatException out of the constructor.
      foreach (XmlElement child in sortNodeElement.ChildNodes)
      {
        //child.InnerText - guid of protocol
        var g = new Guid(child.InnerText);
        if (m_protocols.ContainsKey(g))
          m_protocols[g].SortIndex = i++;
      }
      Sort();

      if(File.Exists(protocolsDir + DataBase.ProtocolVisibilityFileName))
        m_hiddenProtocolXmlfile.Load(protocolsDir + DataBase.ProtocolVisibilityFileName);
      else if(File.Exists(DataBase.SuiteDataPath + DataBase.ProtocolVisibilityFileName))
        m_hiddenProtocolXmlfile.Load(DataBase.SuiteDataPath + DataBase.ProtocolVisibilityFileName);
    }

    public void Save()
    {
      //remove old sorting order list from user settings
      var xmlSortNode = XmlHelper.SelectSingleNode(m_userSettingsXMLfile.DocumentElement, ProtocolList.SortNode);
      xmlSortNode.RemoveAll();

      //write new one
      foreach (var protocol in
        from protocol in m_protocols.Values
        where protocol.IsVisible
        select protocol)
      {
        XmlHelper.AddElement(xmlSortNode, ProtocolList.SortChild, protocol.Guid.ToString());
      }

      // With no current protocol, only the sort list changes in memory; nothing is written to
      // disk.
      if (m_protocolBackend == null)
        return;

        //save last selected protocol as default in xml
      XmlHelper.SelectSingleNode(m_userSettingsXMLfile.DocumentElement, ProtocolList.SettingNode).InnerText = m_protocolBackend.Name;
      

      //save changedProtocols
      {
        //save protocol and last user selected protocol name
        var protocolsNode = XmlHelper.SelectSingleNode(m_userSettingsXMLfile.DocumentElement, ProtocolList.ProcotolsNode);
        protocolsNode.RemoveAll();

        foreach (var protocol in m_protocols.Values)
        {
          XmlHelper.AddElement(protocolsNode, ProtocolList.Protocol, protocol.Guid.ToString());
        }

        // Old protocol nodes are removed before rewriting so that each user protocol appears only
        // once. Factory protocols are never written to the user file.
        foreach (XmlNode child in XmlHelper.SelectNodes(m_userSettingsXMLfile.DocumentElement, Protocol.RootName))
        {
          m_userSettingsXMLfile.DocumentElement.RemoveChild(child);
        }
        foreach (var protocol in
           from protocol in m_protocols.Values
           where !protocol.IsFactoryProtocol
           select protocol)
        {
          protocol.SaveToXML(m_userSettingsXMLfile.DocumentElement);
        }
        m_userSettingsXMLfile.Save(m_suite.SuiteSettingsPath + DataBase.ProtocolsDir + DataBase.SettingsFileName);
      }
    }

    /// <summary>
    /// Удаляет протокол обследоания
    /// </summary>
    /// <param name="protocol"></param>
    public void Remove(Protocol protocol)
    {
      m_protocols.Remove(protocol.Guid);
      CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
          System.Collections.Specialized.NotifyCollectionChangedAction.Remove, protocol));
      // Если является текущим - выбираем другой по умолчанию, иначе получается ошибка
      if (m_protocolBackend != null && m_protocolBackend.Guid == protocol.Guid)
        CurrentProtocol = m_protocols.Values.FirstOrDefault();
    }

    /// <summary>
    /// Добавляет протокол обследоания в память приложения (не в XML)
    /// </summary>
    /// <param name="protocol"></param>
    public void Add(Protocol protocol)
    {
      //A protocol with same guid couldn't be inserted in the protocol manager class' m_protocol dictionary.
      //Result: the manager class manages only one protocol with the same guid, but epi info manages them. 
      //Manager class messes up.
      if (!m_protocols.ContainsKey(protocol.Guid))
      {
        m_protocols.Add(protocol.Guid, protocol);
      }
      CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
          System.Collections.Specialized.NotifyCollectionChangedAction.Add, protocol));
    }

    /// <summary>
    /// Сохраняет шаблоны протоколов отчетов и отчеты
    /// </summary>
    public void ExportProtocol(string fileName, Protocol protocol,string printTemplateString)
    {
      var impSettingsDoc = XmlHelper.CreateDocument(Protocol.RootNameMain);
      var oProtocolNode = XmlHelper.AddElement((XmlElement)impSettingsDoc.FirstChild, Protocol.RootName);
      protocol.SaveToXML(oProtocolNode);

      if (printTemplateString != "")
        XmlHelper.AddElement(oProtocolNode, "PrintReport", printTemplateString);


      // Assumes the archive name ends in a 7-character extension; a shorter name makes Remove
      // throw ArgumentOutOfRangeException. For "proto.impzip" the base is "proto", and the XML is
      // written beside it as "proto_protocol.xml".
      var fileNameWithoutExtension = fileName.Remove(fileName.Length - 7, 7);

      var impFilePath = fileNameWithoutExtension + "_protocol.xml";
      try
      {
        // A failed save is ignored; the file list still names this path, so the zip may hold no
        // protocol file.
        impSettingsDoc.Save(impFilePath);
      }
      catch (Exception ){ }

      var zipFileNames = new List<string> { impFilePath };
      foreach (var test in protocol.TestsList)
      {
        switch (test.Testtype)
        {
          // Each test type is cast to its own settings class, so a test whose type and class do
          // not match throws InvalidCastException. Only non-empty media paths are added to the
          // archive.
          case TestType.ETF1:
            if (((ETF1Settings)test).PauseSettingsInstruction1.MediaPath != "")
              zipFileNames.Add(((ETF1Settings)test).PauseSettingsInstruction1.MediaPath);
            if (((ETF1Settings)test).PauseSettingsInstruction2.MediaPath != "")
              zipFileNames.Add(((ETF1Settings)test).PauseSettingsInstruction2.MediaPath);
            break;
          case TestType.ETF2:
            if (((ETF2Settings)test).PauseSettings.MediaPath != "")
              zipFileNames.Add(((ETF2Settings)test).PauseSettings.MediaPath);
            break;
          case TestType.ETF3:
            if (((ETF3Settings)test).PauseSettings.MediaPath != "")
              zipFileNames.Add(((ETF3Settings)test).PauseSettings.MediaPath);
            break;
          case TestType.Pause:
            if (((PauseSettings)test).MediaPath != "")
              zipFileNames.Add(((PauseSettings)test).MediaPath);
            break;
        }
      }

      // Используется другой ZipUtil, т. к. другие файлы отдают ошибку при распаковке zip архива
      ZipUtil.ZipFiles(zipFileNames, fileName);

      // The temporary protocol XML is deleted once it is zipped, so only the archive remains.
      if (File.Exists(impFilePath))
        File.Delete(impFilePath);
    }

    /// <summary>
    /// Добавляет протокол в программу
    /// </summary>
    /// <param name="path">Путь к файлу откуда протокол нужно взять</param>
    public Protocol ImportProtocol(string path)
    {
      
      var openedDocument = XmlHelper.Load(path);

      
        // The protocol is read from the file's Protocol element (which ExportProtocol writes with
        // the protocol and its print report inside).
        // The imported protocol is not saved to disk; Save must be called to persist it.
        var protocol = new Protocol(XmlHelper.SelectSingleNode(openedDocument.DocumentElement, Protocol.RootName + "/" + Protocol.RootName));
        Add(protocol);
        return protocol;
      

    }

    /// <summary>
    ///  Если текущий протокол уже не видимый, то ставит видимый по умолчанию
    /// </summary>
    public void CheckCurrentProtocol()
    {
      if (m_protocolBackend != null && m_protocolBackend.IsVisible)
        return;

      // When no protocol is visible, the current protocol becomes null; with a fixed protocol set,
      // the assignment is ignored.
      CurrentProtocol = m_protocols.Any(pair => pair.Value.IsVisible) ? 
        m_protocols.FirstOrDefault(pair => pair.Value.IsVisible).Value : 
        null;
    }

    /// <summary>
    /// Определяет режим работы протокола
    /// </summary>
    /// <param name="isPcControlled">true — режим "Настойчиво рекомендован", false — режим "Стандартный"</param>
    public void UpdatePcControlledMode(bool isPcControlled)
    {
        IsPcControlled = isPcControlled;
    }

    /// <summary>
    /// Выгружает с наборов данных
    /// </summary>
    private void LoadXmlData(ref XmlDocument tempXmlDoc, string path, bool isFactoryProtocolSorce)
    {
      tempXmlDoc.Load(path);
      var manyProtocols = XmlHelper.SelectNodes(tempXmlDoc.DocumentElement, ProtocolList.Protocol);
      var hiddenProtocolNodes = XmlHelper.SelectNodes(m_userSettingsXMLfile.DocumentElement, ProtocolList.HiddenSettingNode + "/" + ProtocolList.HiddenSettingChild);
      // A GUID listed in the user file's hidden protocol list marks that protocol hidden on load.
      // The user file is loaded first, so the factory pass sees the user list as well.
      var hiddenProtocolGuidList = hiddenProtocolNodes.Cast<XmlElement>().Select(hiddenProtocolNodee => new Guid(hiddenProtocolNodee.InnerText)).ToList();
      foreach (XmlElement xmlProt in manyProtocols)
      {
        Protocol protoc;
        try
        {
          protoc = new Protocol(xmlProt);
        }
        catch
        {
          // One broken protocol entry is skipped so the rest of the file can still load.
          continue;    // не удалось загрузить данный протокол, но не будем саому себе мешать 
        }
        protoc.IsFactoryProtocol = isFactoryProtocolSorce;
        protoc.IsVisible = !hiddenProtocolGuidList.Contains(protoc.Guid);
        // Protocols that are not is235Compatible are dropped without notice. A GUID that is
        // already present is skipped, as Add does, so the user file's protocol is kept.
        if(protoc.is235Compatible && !m_protocols.ContainsKey(protoc.Guid))
          m_protocols.Add(protoc.Guid, protoc);
      }
    }

    #endregion


    #region --   Scene  Items   --
    public void Sort()
    {
      // Rebuilding the dictionary is what makes enumeration follow SortIndex. A Dictionary yields
      // entries in insertion order only while nothing has been removed, so this order holds just
      // until the next Remove.
      m_protocols = m_protocols.OrderBy(n => n.Value.SortIndex)
              .ToDictionary(m => m.Key, o => o.Value);

      CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
        System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
    }
    #endregion

    
    public void UpdataHiddenProtocolList(RegionCode regionCode)
    {
      // An unknown region leaves the visibility of every protocol unchanged.
      if (regionCode == RegionCode.NotSpecified)
        return;

      if (m_userSettingsXMLfile == null)
        return;

      var hiddenProtocolListNode = XmlHelper.SelectSingleNode(m_userSettingsXMLfile.DocumentElement, ProtocolList.HiddenSettingNode);
      if (hiddenProtocolListNode == null)
        return;

      hiddenProtocolListNode.RemoveAll();

      //Сохраняем список стандартных протоколов, скрытых для текущей локали
      foreach (var protocol in m_protocols.Values)
      {
        if (!protocol.IsFactoryProtocol)
          continue;

        // Factory protocols marked for this region become visible and all other factory protocols
        // are hidden and recorded. User protocols keep their visibility.
        if (protocol.Marked == regionCode)
        {
          protocol.IsVisible = true;
          continue;
        }
        protocol.IsVisible = false;
        XmlHelper.AddElement(hiddenProtocolListNode, ProtocolList.HiddenSettingChild, protocol.Guid.ToString());
      }

      var sourceFileName = ImpDefaultValues.SuiteDataPath + DataBase.ProtocolVisibilityFileName;
      try
      {
        // The whole user settings document is written to the suite data visibility path, not to
        // the user settings file.
        m_userSettingsXMLfile.Save(sourceFileName);
      }
      catch (Exception e)
      {
        // A write failure is reported with shutdown priority and not rethrown.
        MessageHandler.Instance().Report(Resources.ImpUserSettingsWriteError + Environment.NewLine + Environment.NewLine + e.Message, MessagePriority.Shutdown, null);
      }
    }

    public IEnumerator<Protocol> GetEnumerator()
    {
      return m_protocols.Values.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged = delegate { };

    public void UpdateCurrentProtocol(Protocol protocol)
    {
      Add(protocol);
      // If the GUID already exists, the stored protocol stays in the list while this instance
      // becomes current.
      CurrentProtocol = protocol;
    }
  }
}
