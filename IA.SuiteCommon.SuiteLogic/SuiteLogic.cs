using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

namespace IA.SuiteCommon.SuiteLogic
{
    /// <summary>
    /// The suite's logic: holds the session store, the module logics the start created, the suite's
    /// settings and the print wizard, and hands them to the modules.
    /// </summary>
    public class SuiteLogic : ISuiteLogic
    {
        private const string SettingFileName = "SuiteSetting.xml";

        private readonly Dictionary<ModuleId, IModule> modules = new Dictionary<ModuleId, IModule>();
        private readonly ZenveNo.PrintWizard.PrintWizard printWizard;
        private bool exiting;

        /// <param name="suiteSettingsPath">The folder of the suite's settings; created when missing.</param>
        /// <param name="database">The session store.</param>
        public SuiteLogic(string suiteSettingsPath, IDatabase database)
        {
            // Callers append file names to the path, so it ends with a separator.
            if (!suiteSettingsPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                suiteSettingsPath += Path.DirectorySeparatorChar;
            }
            SuiteSettingsPath = suiteSettingsPath;
            Directory.CreateDirectory(SuiteSettingsPath);
            Database = database;
            SuiteSetting = SuiteSetting.Load(SuiteSettingsPath + SettingFileName);
            printWizard = new ZenveNo.PrintWizard.PrintWizard(SuiteSettingsPath + "PrintTemplates", database);
        }

        public event EventHandler SessionsChanged;

        /// <summary>
        /// Raised once by SaveAndExit, after the settings are saved; the suite's window closes on it.
        /// </summary>
        public event EventHandler ExitRequested;

        public string SuiteSettingsPath { get; private set; }

        public Icon SuiteIcon
        {
            get { return SystemIcons.Application; }
        }

        public IDatabase Database { get; private set; }

        public SuiteSetting SuiteSetting { get; private set; }

        /// <summary>
        /// Keeps the logic the start created for the module.
        /// </summary>
        public void AddModule(ModuleId moduleId, IModule module)
        {
            modules[moduleId] = module;
        }

        public IModule GetModuleLogic(ModuleId moduleId)
        {
            IModule module;
            return modules.TryGetValue(moduleId, out module) ? module : null;
        }

        public T GetInterface<T>()
        {
            object service = printWizard;
            return service is T ? (T)service : default(T);
        }

        /// <summary>
        /// Saves the suite's settings and asks the suite to close; later calls do nothing.
        /// </summary>
        public void SaveAndExit()
        {
            if (exiting)
            {
                return;
            }
            exiting = true;
            SuiteSetting.Save(SuiteSettingsPath + SettingFileName);
            ExitRequested?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the template's page for the current client's sessions in a print preview.
        /// </summary>
        public void Print(PrintMode printMode, string printTemplateId)
        {
            printWizard.ShowPreview(printTemplateId, CurrentSessions());
        }

        public string ChoosePrintTemplate(string templateId)
        {
            return printWizard.ChooseTemplate(templateId);
        }

        private IEnumerable<ISession> CurrentSessions()
        {
            IClient client = Database.CurrentClient;
            ISessionQuery query = Database.GetInterface<ISessionQuery>();
            if (client == null || query == null)
            {
                return new ISession[0];
            }
            return query.GetSessions(client);
        }
    }
}
