// Stand-in for the database shell's module loader base class (ZenveNo.MIA.SuiteProxy.MiaModuleLoader):
// a loader names, by assembly and type, the module it brings into the shell; the shell opens the
// module through it.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZenveNo.MIA2.Shell;

namespace ZenveNo.MIA.SuiteProxy
{
    public abstract class MiaModuleLoader
    {
        public string ModuleName { get; private set; }

        /// <summary>
        /// The module Load created.
        /// </summary>
        public IModule Module { get; private set; }

        /// <summary>
        /// Opens the module with the shell's window, database and the shell itself.
        /// </summary>
        public void Open(Form miaForm, IMia mia, ZenveNo.MIA.Shell.IShell shell)
        {
            Module.Open(miaForm, mia, shell);
        }

        /// <summary>
        /// Creates the module: the type named from the assembly of that name in the module's folder
        /// (ReadModulePath), or, when no such file is there, from the assembly of that name the shell
        /// finds beside itself.
        /// </summary>
        protected void Load(string moduleName, string assembly, string typeName)
        {
            ModuleName = moduleName;
            string file = Path.Combine(ReadModulePath(), assembly + ".dll");
            Assembly moduleAssembly = File.Exists(file) ? Assembly.LoadFrom(file) : Assembly.Load(assembly);
            Module = (IModule)Activator.CreateInstance(moduleAssembly.GetType(typeName, true));
        }

        /// <summary>
        /// The folder of the module's files; the shell's own folder unless a loader says otherwise.
        /// </summary>
        protected virtual string ReadModulePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
