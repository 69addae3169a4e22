// Stand-in for the external database shell's window (and the shell as its modules see it,
// ZenveNo.MIA.Shell.IShell): it creates every class of the module assemblies that is a module loader
// with the ModuleType attribute, and a button per loader opens its module.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZenveNo.MIA.Shell;
using ZenveNo.MIA.SuiteProxy;

namespace MiaShell
{
    internal class ShellForm : Form, IShell
    {
        private readonly List<MiaModuleLoader> loaders = new List<MiaModuleLoader>();
        private readonly ShellDatabase database = new ShellDatabase();
        private readonly Label status;

        public ShellForm(string[] moduleAssemblies)
        {
            Text = "Database shell";
            Width = 480;
            Height = 240;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            status = new Label { Dock = DockStyle.Bottom, Height = 24 };
            Controls.Add(buttons);
            Controls.Add(status);

            foreach (string file in moduleAssemblies)
            {
                foreach (Type type in Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)).GetExportedTypes())
                {
                    ModuleTypeAttribute moduleType = (ModuleTypeAttribute)Attribute.GetCustomAttribute(type, typeof(ModuleTypeAttribute));
                    if (moduleType == null || !typeof(MiaModuleLoader).IsAssignableFrom(type))
                    {
                        continue;
                    }
                    MiaModuleLoader loader = (MiaModuleLoader)Activator.CreateInstance(type);
                    loaders.Add(loader);
                    Button open = new Button { Text = "Open " + moduleType.Product, AutoSize = true };
                    open.Click += (sender, e) => loader.Open(this, database, this);
                    buttons.Controls.Add(open);
                }
            }
            status.Text = loaders.Count + " module(s)";
            database.Finalized += (sender, e) => status.Text = "Sessions finalized: " + database.FinalizedSessions;
        }

        public IEnumerable Modules
        {
            get { return loaders; }
        }
    }
}
