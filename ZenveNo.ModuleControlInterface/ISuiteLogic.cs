using System;
using System.Drawing;
using ZenveNo.DatabaseInterface;
using ZenveNo.PrintWizard;

namespace ZenveNo.ModuleControlInterface
{
    /// <summary>
    /// The suite's logic, as a module reaches it.
    /// </summary>
    public interface ISuiteLogic
    {
        /// <summary>
        /// The folder of the suite's settings files. It ends with a path separator, as callers
        /// append file names directly.
        /// </summary>
        string SuiteSettingsPath { get; }

        Icon SuiteIcon { get; }

        IDatabase Database { get; }

        event EventHandler SessionsChanged;

        /// <summary>
        /// Returns the module logic the suite created for the given module.
        /// </summary>
        IModule GetModuleLogic(ModuleId moduleId);

        /// <summary>
        /// Returns the suite service of the given interface type.
        /// </summary>
        T GetInterface<T>();

        void SaveAndExit();

        void Print(PrintMode printMode, string printTemplateId);

        /// <summary>
        /// Lets the user choose a print template, starting from the given one; returns the id chosen.
        /// </summary>
        string ChoosePrintTemplate(string templateId);
    }
}
