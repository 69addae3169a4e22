namespace ZALNERO.Imp.ImpSettingsData
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Collections.Specialized;
  using System.ComponentModel;
  using System.Linq;
  using System.Xml;
  using ZenveNo.GeneralSuiteAndModuleInterface;
  using ZenveNo.XmlTools;
  using ZALNERO.Imp.ImpCommon;
  using ZALNERO.Imp.ImpCommon.Enums;
  using ZALNERO.Imp.ImpSettingsData.Annotations;
  using ZALNERO.Imp.ImpSettingsData.Settings;
  using ZALNERO.Imp.ImpSettingsData.Settings.WBT;
  using ZALNERO.Imp.ImpUIControlSettings;

  /// <summary>
  /// Протокол обследования
  /// </summary>
  public class Protocol : IEnumerable<TestSettings>, INotifyPropertyChanged, INotifyCollectionChanged
  {
    private readonly List<TestSettings> testsList;

    /// <summary>
    /// Настройки экрана комбинированного обследования. Раскладка и отображаемые характеристики
    /// </summary>
    private TestViewSettings compositeSettings = null;

    /// <summary>
    /// Протокол доступен только для чтения
    /// </summary>
    private bool isReadOnly;

    /// <summary>
    /// Протокол отображается на вкладке Протоколы
    /// </summary>
    private bool isVisible = true;

    /// <summary>
    /// Статус прибора, присвоенный при создании протокола
    /// </summary>
    private TitanSettingState titanSettingState = TitanSettingState.Unspecified;

    /// <summary>
    /// Идетификатор протокола
    /// </summary>
    private Guid guid = Guid.NewGuid();

    /// <summary>
    /// Идентификатор шаблона печати
    /// </summary>
    private string printTempletId = "";

    /// <summary>
    /// Имя протокола
    /// </summary>
    private string name = "";

    /// <summary>
    /// Протокол является "родным" протоколом для прибора - т.е. пребор умеет записывать и читать этот протокол<br />
    /// Равен <see langword="true"/> если протокол помечен как завод. Может не совпадать с <see cref="Marked"/>
    /// </summary>
    private bool isFactoryProtocol;

    /// <summary>
    /// Принадлежность протокола
    /// </summary>
    private RegionCode marked = RegionCode.NotSpecified;

    /// <summary>
    /// Нужно ли выполнять тесты в режиме комбинированного обследования
    /// </summary>
    private bool runTestInCompositeView = false;

    /// <summary>
    /// Нужно ли в режиме комбинированного обследования заканчивать тест с помощью кнопки завершить
    /// </summary>
    private bool endWithCompositeView = false;

    public bool is235Compatible;

    /// <summary>
    /// An empty delegate as the start value lets the class invoke collectionChanged without a null
    /// check, even after every subscriber has been removed.
    /// </summary>
    private NotifyCollectionChangedEventHandler collectionChanged = delegate { };

    /// <summary>
    /// Имя XML-элемента для сохранения в XML
    /// </summary>
    public static readonly string RootName = "Protocol";

    /// <summary>
    /// Root element of a protocol file, which holds the protocols (and, in the user's file, the other settings)
    /// </summary>
    public static readonly string RootNameMain = "ImpSettings";

    /// <summary>
    /// Element of the user's file holding the sort list, the last protocol and the protocol lists
    /// </summary>
    public static readonly string RootNameOtherSettings = "OtherSettings";

    /// <summary>
    /// Создание пустого протокола
    /// </summary>
    public Protocol()
    {
      this.testsList = new List<TestSettings>();
    }

    /// <summary>
    /// Создание протокола из XML
    /// </summary>
    /// <param name="root"> XmlElement из ЦК </param>
    public Protocol(XmlElement root) : this()
    {
      this.LoadFromXML(root);
    }

    /// <summary>
    /// Существует ли хотя бы один ШСВ тест в составе протокола
    /// </summary>
    public bool ContainsWideBand
    {
      get
      {
        return this.testsList.Any(i => i.Testtype == TestType.WBT || i.Testtype == TestType.WBR || i.Testtype == TestType.WBA);
      }
    }

    /// <summary>
    /// Показывать ли примеры
    /// </summary>
    public bool ShowWBAExamples
    {
      get
      {
        return this.testsList
          .Where(i => i.Testtype == TestType.WBT)
          .Select(i => ((WideBandAbsorbanceSettings)i).ShowWBAExamples).FirstOrDefault(); // Возвращаем настройку из первого в протоколе ШСВТ теста
      }
    }

    /// <summary>
    /// Загрузка протокола из XML
    /// </summary>
    /// <param name="root"> XmlElement из ЦК </param>
    private void LoadFromXML(XmlElement root)
    {
      // Only an element named "Protocol" is accepted. Any other root throws before any state
      // changes, so a failed call leaves the protocol as it was.
      if (root.Name != "Protocol")
      {
        throw new Exception("Программная ошибка: не удалось загрузить протокол из XML. Элемент неверного типа.");
      }
      var result = XmlHelper.SelectNodes(root, @"./Test");

      // This first pass only looks for wide-band test types. If any test node names one, loading
      // returns at once and nothing below runs: name, guid, settings and the test list all stay
      // unchanged and no collection events are raised.
      foreach (XmlElement node in result)
      {
        // The type is read from "SubtestKind" first, with "TestType" as the fallback. The type
        // name is the first child element's name, not its text. A node with neither element is
        // skipped.
        var nameNode = XmlHelper.SelectSingleNode(node, @"SubtestKind");
        if (nameNode == null)
        {
          nameNode = XmlHelper.SelectSingleNode(node, @"TestType");
        }

        if (nameNode != null)
        {
          // Enum.Parse throws on a name that is not a TestType member, so an unknown test kind
          // aborts the whole load.
          TestType type = (TestType)Enum.Parse(typeof(TestType), nameNode.FirstChild.Name);

          switch (type)
          {
            case TestType.WBT:
            case TestType.WBRThreshold:
            case TestType.WBR:
            case TestType.WBRDecay:
            case TestType.WBA:
              return;
          }
        }
      }

      // This point is reached only when no wide-band test was found. Combined-view state is reset
      // here so that a root without CompositeSettings does not keep values from a previous load.
      this.is235Compatible = true;
      this.compositeSettings = null;
      this.RunTestInCombinedView = false;
      this.EndWithCombinedView = false;

      var el = XmlHelper.SelectSingleNode(root, "Description");
      if (el != null)
      {
        this.name = el.InnerText;
        string s = el.GetAttribute("Guid");
        // A missing or empty Guid attribute gets a fresh id. A malformed one makes the Guid
        // constructor throw. Without a Description element the current name and guid are kept.
        this.Guid = string.IsNullOrEmpty(s) ? Guid.NewGuid() : new Guid(s);
      }

      this.Marked = XmlHelper.ReadValue(root, "Marked", RegionCode.NotSpecified);

      this.LoadSettingsFromXML(root);
      // The current tests are snapshotted so that tests whose Guid reappears in the XML can be
      // reused as the same instances. Bindings and subscriptions on them then survive a reload,
      // and only true additions and removals are reported.
      var oldTests = this.testsList.ToList();
      testsList.Clear();

      var newTests = new List<TestSettings>();

      result = XmlHelper.SelectNodes(root, @"./Test");
      foreach (XmlElement node in result)
      {
        var nameNode = XmlHelper.SelectSingleNode(node, @"SubtestKind");
        if (nameNode == null)
        {
          nameNode = XmlHelper.SelectSingleNode(node, @"TestType");
        }

        if (nameNode != null)
        {
          var type = (TestType)Enum.Parse(typeof(TestType), nameNode.FirstChild.Name);

          // CreateTest returns null for types it does not handle, such as Pause's siblings outside
          // its switch. In that case the LoadFromXML call on the next line throws.
          var test = this.CreateTest(type);
          test.LoadFromXML(node);

          // When a Guid matches, the existing object is reloaded and kept, and the freshly created
          // one is discarded. The reused test is not subscribed again because it already holds the
          // handler from when it was first added.
          if (oldTests.Any(n => n.Guid == test.Guid))
          {
            var old = oldTests.First(n => n.Guid == test.Guid);
            oldTests.Remove(old);

            old.LoadFromXML(node);

            // Tests are appended in XML order, so list order always follows the document, whether
            // an entry is reused or new.
            testsList.Add(old);
          }
          else
          {
            testsList.Add(test);
            test.PropertyChanged += this.OnTestPropertyChanged;

            newTests.Add(test);
          }
        }
      }
      // A nameless protocol gets its test names joined with "-", for example tests "Tymp" and
      // "Reflex" give "Tymp-Reflex". No tests gives an empty name.
      if (string.IsNullOrEmpty(this.Name))
      {
        this.name = string.Join("-", this.testsList.Select(i => i.TestName).ToArray());
      }

      // Remove events are raised only after the list is fully rebuilt. Listeners therefore see the
      // final list, and none of these events carries an index.
      foreach (TestSettings oldTest in oldTests)
      {
        this.collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldTest));
      }

      foreach (TestSettings newTest in newTests)
      {
        this.collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newTest));
      }
    }

    /// <summary>
    /// Загрузка протокола из XML
    /// </summary>
    /// <param name="elem"> XmlElement из ЦК </param>
    public void LoadSettingsFromXML(XmlElement elem)
    {
      // If the element is missing, IsReadOnly defaults to true here, while Clear sets it to false.
      this.isReadOnly = XmlHelper.ReadValue(elem, "IsReadOnly", true);
      this.printTempletId = XmlHelper.ReadValue(elem, "PrintTempletId", "");
      this.titanSettingState = XmlHelper.ReadValue(elem, "TitanSettingState", TitanSettingState.Unspecified);

      // If several CompositeSettings elements exist, the last one wins.
      // SelectSingleNode(...).InnerText throws when RunTestInComposite or EndWithComposite is
      // absent inside a present CompositeSettings.
      var result = XmlHelper.SelectNodes(elem, "CompositeSettings");
      foreach (XmlElement el in result)
      {
        this.compositeSettings = new TestViewSettings();
        this.compositeSettings.LoadFromXml(el);
        this.RunTestInCombinedView = System.Xml.XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(el, "RunTestInComposite").InnerText);
        this.EndWithCombinedView = System.Xml.XmlConvert.ToBoolean(XmlHelper.SelectSingleNode(el, "EndWithComposite").InnerText);
      }
    }

    /// <summary>
    /// Сохранение протокола в XML
    /// </summary>
    /// <param name="parent"> Родительский элемент </param>
    /// <returns> Возвращает сгенерированный XmlElement </returns>
    public XmlElement SaveToXML(XmlElement parent)
    {
      var root = XmlHelper.AddElement(parent, RootName);
      var el = XmlHelper.AddElement(root, "Description", this.Name);
      XmlHelper.AddAttribute(el, "Guid", this.guid.ToString());
      XmlHelper.AddElement(root, "Marked", this.Marked.ToString());

      this.SaveSettingsToXML(root);

      foreach (TestSettings ProtocolItem in this.testsList)
      {
        ProtocolItem.SaveToXML(root);
      }

      // A successful save clears the unsaved flag. The OnPropertyChanged override skips re-marking
      // for this property only.
      this.HasUnsavedSettings = false;
      return root;
    }

    /// <summary>
    /// Сохранение настроек печатного протокола в XML
    /// </summary>
    /// <param name="thisElement"> Родительский элемент </param>
    public void SaveSettingsToXML(XmlElement thisElement)
    {
      // Booleans are written lower-case ("true"/"false") so that XmlConvert.ToBoolean can read
      // them back. The "True" produced by bool.ToString would be rejected.
      XmlHelper.AddElement(thisElement, "IsReadOnly", this.isReadOnly.ToString().ToLower());
      XmlHelper.AddElement(thisElement, "PrintTempletId", this.printTempletId);
      XmlHelper.WriteValue(thisElement, "TitanSettingState", this.titanSettingState);

      // Run and End flags are persisted only inside the composite block. Without compositeSettings
      // they are lost on save and reload as false.
      if (this.compositeSettings != null)
      {
        var settings = this.compositeSettings.SaveToXml(thisElement, "CompositeSettings");
        XmlHelper.AddElement(settings, "RunTestInComposite", this.RunTestInCombinedView.ToString().ToLower());
        XmlHelper.AddElement(settings, "EndWithComposite", this.EndWithCombinedView.ToString().ToLower());
      }
    }

    /// <summary>
    /// Сравнение параметров двух протоколов
    /// </summary>
    /// <param name="ps"> Сравниваемый протокол </param>
    /// <returns> Возвращает результат сравнения </returns>
    public bool Equals(Protocol ps)
    {
      // Two protocols are equal when type, Guid, test count, print template, both combined-view
      // flags and every test in order match. Name, Marked, read-only state and composite layout
      // are not compared. A null argument throws.
      if (ps.GetType() != GetType())
      {
        return false;
      }
      
      if (ps.Guid != this.Guid)
      {
        return false;
      }

      if (this.testsList.Count != ps.testsList.Count)
      {
        return false;
      }

      if (this.printTempletId != ps.printTempletId)
      {
        return false;
      }


      if (this.RunTestInCombinedView != ps.RunTestInCombinedView)
      {
        return false;
      }

      if (this.EndWithCombinedView != ps.EndWithCombinedView)
      {
        return false;
      }

      // Tests are compared pairwise by position. This is safe because the counts were already
      // checked above.
      return !this.testsList.Where((x, index) => !x.Equals(ps.testsList[index])).Any();
    }

    /// <summary>
    /// Клонирование протокола
    /// </summary>
    /// <returns> Вернет клонированный протокол </returns>
    public Protocol Clone()
    {
      // Cloning goes through an XML round trip, so the copy gets new test instances. It keeps the
      // same protocol and test Guids, but only what SaveToXML writes.
      var clone = new Protocol();
      clone.CopyFrom(this);
      return clone;
    }

    /// <summary>
    /// Добавление теста в протокол
    /// </summary>
    /// <param name="testType"> Тип добавляемого теста </param>
    /// <returns> Возвращеает новый тест, если все ранее созданное выполнено успешно - иначе возвращает <see langword="null"/> </returns>
    public TestSettings AddTest(TestType testType)
    {
      var testSettings = this.CreateTest(testType);
      if (testSettings != null)
      {
        // The display name comes from the enum wrapper string of the type, for example the string
        // for TestType.Tympanometry.
        testSettings.TestName = testType.EnumWrapperString();
        this.testsList.Add(testSettings);
        testSettings.PropertyChanged += this.OnTestPropertyChanged;
        this.collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, testSettings));
        this.HasUnsavedSettings = true;
      }

      return testSettings;
    }

    private void OnTestPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
    {
      switch (propertyChangedEventArgs.PropertyName)
      {
        // Only a TestName change marks the protocol as unsaved. Other test property changes do
        // not.
        case "TestName":
          { this.HasUnsavedSettings = true; break; }
      }
    }

    /// <summary>
    /// Удаление теста из протокола
    /// </summary>
    /// <param name="index"> Индекс удаляемого теста </param>
    /// <returns> Возвращает <see langword="true"/> если удаление выполнено успешно, иначе вернет <see langword="false"/> </returns>
    public bool RemoveTest(int index)
    {
      // An out-of-range index returns false without raising anything. The Remove event carries the
      // old index so that bound lists can drop the correct row.
      if (0 <= index && index < this.testsList.Count)
      {
        var test = this.testsList[index];
        this.testsList.RemoveAt(index);
        test.PropertyChanged -= this.OnTestPropertyChanged;
        this.collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, test, index));
        return true;
      }
      return false;
    }

    /// <summary>
    /// Поменять местами два обследования в протоколе
    /// </summary>
    /// <param name="firstIndex"> Индекс первого </param>
    /// <param name="secondIndex"> Индекс второго </param>
    /// <returns> Возвращает <see langword="true"/> если замена выполнена успешно, иначе вернет <see langword="false"/> </returns>
    public bool Swap(int firstIndex, int secondIndex)
    {
      // Both indices must be in range. Equal indices are allowed and still raise a Move event.
      if (0 <= firstIndex && firstIndex < this.testsList.Count && 0 <= secondIndex && secondIndex < this.testsList.Count)
      {
        var tmp = this.testsList[firstIndex];
        this.testsList[firstIndex] = this.testsList[secondIndex];
        this.testsList[secondIndex] = tmp;

        this.collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Move, new List<TestSettings> { this.testsList[secondIndex], this.testsList[firstIndex] }, firstIndex, secondIndex));
        return true;
      }
      return false;
    }

    /// <summary>
    /// Создание теста в зависимости от  типа теста
    /// </summary>
    /// <param name="testType"> Тип теста </param>
    /// <returns> Возвращает созданный тест </returns>
    public TestSettings CreateTest(TestType testType)
    {
      // Reflex-type tests also need their default sub-reflex settings filled in before use. Any
      // type not listed, including the wide-band types, gives null.
      switch (testType)
      {
        case TestType.Tympanometry:
          {
            return new TympanometrySettings();
          }

        case TestType.ETF1:
          {
            return new ETF1Settings();
          }

        case TestType.ETF2:
          {
            return new ETF2Settings();
          }

        case TestType.ETF3:
          {
            return new ETF3Settings();
          }

        case TestType.Pause:
          {
            return new PauseSettings();
          }

        case TestType.ReflexDecay:
          {
            var test = new ReflexDecaySettings();
            test.InitDefaultSubReflexSettings();
            return test;
          }

        case TestType.ReflexLatency:
          {
            var test = new ReflexLatencySettings();
            test.InitDefaultSubReflexSettings();
            return test;
          }

        case TestType.Reflex:
        case TestType.ReflexIpsi:
        // The type a reflex test saves itself under (StandardReflexSettings keeps no other).
        case TestType.StandardReflex:
          {
            var test = new StandardReflexSettings(testType);
            test.InitDefaultSubReflexSettings();
            return test;
          }

        default:
          {
            return null;
          }
      }
    }
    
    /// <summary>
    /// Получение обследования протокола по индексу
    /// </summary>
    /// <param name="testId"> Индекс запрашиваемого теста </param>
    /// <returns> Запрашиваемый тест, или <see langword="null"/> если тест не существует </returns>
    public TestSettings GetTest(int testId)
    {
      if (0 <= testId && testId < this.testsList.Count)
      {
        return this.testsList[testId];
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Из протокола удялется информация о тестах, настройках протокола, вместо значений параметров заполняются значения по умолчанию
    /// </summary>
    public void Clear()
    {
      // Clear does not touch Guid, TitanSettingState, SortIndex, HasUnsavedSettings or the
      // temporary link. Removed tests stay subscribed to OnTestPropertyChanged.
      this.testsList.Clear();

      this.compositeSettings = null;
      this.isReadOnly = false;
      this.isVisible = true;
      this.isFactoryProtocol = false;
      this.printTempletId = "";
      this.RunTestInCombinedView = false;
      this.EndWithCombinedView = false;
      this.name = "";
      this.marked = RegionCode.NotSpecified;

      // A single Reset is raised instead of one Remove per test, so listeners must re-read the
      // whole list.
      this.collectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }

    /// <summary>
    /// Обеспечивает выполнение перечисления тестов протокола
    /// </summary>
    /// <returns> Вернет класс-перечислитель коллекции тестов протокола<see langword="IEnumerator"/> </returns>
    public IEnumerator<TestSettings> GetEnumerator()
    {
      return this.testsList.GetEnumerator();
    }

    /// <summary>
    /// Возвращает строковое представление имени протокола
    /// </summary>
    /// <returns> Строковое представление имени протокола </returns>
    public override string ToString()
    {
      return this.Name + (this.IsTemporary ? " (Temporary)" : "");
    }

    /// <summary>
    /// Обеспечивает выполнение метода IEnumerable.GetEnumerator()
    /// </summary>
    /// <returns> Вернет <see langword="IEnumerator.GetEnumerator()"/> </returns>
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    /// <summary>
    /// Копирует в текущий протокол значения всех полей из Copy-протокола
    /// </summary>
    /// <param name="copyProtocol"> Протокол, чьи значения будут скопированы в текущий протокол </param>
    public void CopyFrom(Protocol copyProtocol)
    {
      // Copying serialises the source, which also sets the source's HasUnsavedSettings to false as
      // a side effect. The wide-band rule in LoadFromXML then applies, so a protocol holding such
      // tests is not copied.
      var doc = XmlHelper.CreateDocument("CopyXml");
      var node = copyProtocol.SaveToXML(doc.DocumentElement);
      this.LoadFromXML(node);
    }

    /// <summary>
    /// Устанавливает настройки показа для всех тестов протокола по умолчанию
    /// </summary>
    public void ClearTestViewSettings()
    {
      this.compositeSettings = null;
      foreach (var test in this.TestsList)
      {
        test.TestViewSettings = new TestViewSettings();
      }
    }

    /// <summary>
    /// Отображает возможность просмотра протокола без возможности его изменения
    /// </summary>
    public bool IsReadOnly
    {
      get { return this.isReadOnly; }
      set { this.isReadOnly = value; }
    }

    /// <summary>
    /// Устанавливает или возвращает статус прибора, присвоенный при создании протокола
    /// </summary>
    public TitanSettingState TitanSettingState
    {
      get { return this.titanSettingState; }
      set { this.titanSettingState = value; }
    }

    /// <summary>
    /// Отображение тестов протокола
    /// </summary>
    public IEnumerable<TestSettings> TestsList
    {
      get { return this.testsList; }
    }

    /// <summary>
    /// Отображает является ли протокол "заводским"
    /// </summary>
    public bool IsFactoryProtocol
    {
      get { return this.isFactoryProtocol; }
      set { this.isFactoryProtocol = value; }
    }

    /// <summary>
    /// Отображает видимость протокола
    /// </summary>
    /// <remarks><see langword="true"/> - протокол виден; <see langword="false"/> - протокол скрыт</remarks>
    public bool IsVisible
    {
      get { return this.isVisible; }

      set
      {
        if (this.isVisible == value)
        {
          return;
        }

        this.isVisible = value;
        this.OnPropertyChanged("IsVisible");
      }
    }

    /// <summary>
    /// Отображает гуид протокола, в печатном протоколе и т.п. - позволяет идентифицировать исходный файл
    /// </summary>
    public Guid Guid
    {
      get { return this.guid; }
      set { this.guid = value; }
    }

    /// <summary>
    /// Отображает идентификатор шаблона печати протокола
    /// </summary>
    public string PrintTempletId
    {
      get { return this.printTempletId; }
      set { this.printTempletId = value; }
    }

    /// <summary>
    /// Отображает принадлежность протокола (по задумке)
    /// </summary>
    /// <seealso cref="IsFactoryProtocol"/>
    public RegionCode Marked
    {
      get { return this.marked; }
      set { this.marked = value; }
    }

    /// <summary>
    /// Отображает имя протокола
    /// </summary>
    public string Name
    {
      get
      {
        return this.name;
      }

      set
      {
        if (value == this.name)
        {
          return;
        }

        this.name = value;
        this.OnPropertyChanged("Name");
      }
    }

    /// <summary>
    /// Отображает используется ли <see cref="ZALNERO.Imp.ImpUIControlSettings.Display"/>
    /// </summary>
    public bool IsUsingDisplayWizard
    {
      get
      {
        // The display wizard counts as used when either the composite layout or any test's own
        // view settings are present.
        return this.compositeSettings != null || this.testsList.Any(i => i.TestViewSettings != null);
      }
    }

    /// <summary>
    /// Относящиеся к тесту данные экрана <see cref="TestViewSettings"/>
    /// </summary>
    public TestViewSettings CombinedViewSettings
    {
      get { return this.compositeSettings; }
      set { this.compositeSettings = value; }
    }

    /// <summary>
    /// Отмечает что настройки протокола были изменены но не сохранены
    /// </summary>
    public bool HasUnsavedSettings
    {
      get
      {
        return this.hasUnsavedSettings;
      }

      set
      {
        if (value.Equals(this.hasUnsavedSettings))
        {
          return;
        }

        this.hasUnsavedSettings = value;
        this.OnPropertyChanged("HasUnsavedSettings");
      }
    }
    private bool hasUnsavedSettings = false;

    /// <summary>
    /// Отмечает протокол как временный
    /// </summary>
    public bool IsTemporary { get { return this.isTemporary; } set { this.isTemporary = value; } }
    private bool isTemporary = false;

    /// <summary>
    /// Отображает "исходный" протокол,<br />
    /// Если <see cref="IsTemporary">протокол не помечен как временный</see>, то возвращается он сам
    /// </summary>
    public Protocol Original
    {
      get
      {
        // For a temporary protocol this returns the stored original, which may be null if it was
        // never set. Otherwise it returns the protocol itself.
        return this.isTemporary ? this.temporaryOriginal : this;
      }
      set
      {
        this.temporaryOriginal = value;
      }
    }
    private Protocol temporaryOriginal = null;

    /// <summary>
    /// Protocols without an explicit index sort after all indexed ones.
    /// </summary>
    private int sortIndex = Int32.MaxValue;

    /// <summary>
    /// Индекс, используемый при сортировке протоколов
    /// </summary>
    public int SortIndex
    {
      get { return this.sortIndex; }
      set
      {
        if (this.sortIndex == value)
        {
          return;
        }

        this.sortIndex = value;
        this.OnPropertyChanged("SortIndex");
      }
    }

    public event NotifyCollectionChangedEventHandler CollectionChanged
    {
      add
      {
        NotifyCollectionChangedEventHandler handler;
        NotifyCollectionChangedEventHandler original;

        do
        {
          original = this.collectionChanged;
          NotifyCollectionChangedEventHandler desired = (NotifyCollectionChangedEventHandler)Delegate.Combine(original, value);
          // The lock-free add loop retries until no other thread has replaced the delegate between
          // the read and the swap. This keeps concurrent subscriptions from being lost.
          handler = System.Threading.Interlocked.CompareExchange(ref this.collectionChanged, desired, original);
        }
        while (handler != original);
      }

      remove
      {
        NotifyCollectionChangedEventHandler handler;
        NotifyCollectionChangedEventHandler original;

        do
        {
          original = this.collectionChanged;
          NotifyCollectionChangedEventHandler desired = (NotifyCollectionChangedEventHandler)Delegate.Remove(original, value);
          handler = System.Threading.Interlocked.CompareExchange(ref this.collectionChanged, desired, original);
        }
        while (handler != original);
      }
    }

    /// <summary>
    /// Событие изменения свойства протокола
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Отображает необходимость запуска тест с помощью экрана комбинированного обследования вне зависимости от типа теста
    /// </summary>
    public bool RunTestInCombinedView
    {
      get { return this.runTestInCompositeView; }
      set { this.runTestInCompositeView = value; }
    }

    /// <summary>
    /// Отображает необходимость завершения теста в режиме отображения экрана <see cref="Display"/> с помощью кнопки "Завершить обследование"
    /// </summary>
    public bool EndWithCombinedView
    {
      get { return this.endWithCompositeView; }
      set { this.endWithCompositeView = value; }
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged(string propertyName)
    {
      // Any property change other than this flag itself marks the protocol as unsaved. This guard
      // prevents endless recursion through the HasUnsavedSettings setter.
      if (propertyName != "HasUnsavedSettings")
      {
        this.HasUnsavedSettings = true;
      }

      // The handler is copied to a local so that a concurrent unsubscribe cannot null it between
      // the check and the call.
      var handler = this.PropertyChanged;

      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
