namespace ZenveNo.PrintWizard
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ZenveNo.DatabaseInterface;
    using ZenveNo.PrintWizard.GeneralPrintElements;

    /// <summary>
    /// The suite's print wizard: keeps the print templates in a folder, lays a template's page
    /// elements on a page and prints the page into a print preview, from which it goes to the
    /// printer. A template id with no file prints the default layout of the general elements.
    /// </summary>
    public class PrintWizard : IPrintWizard
    {
        private readonly string templateFolder;
        private readonly List<Func<IEnumerable<ISession>, IPrintable>> elementCreators;
        private readonly List<Func<IEnumerable<ISession>, IPrintable>> moduleElementCreators = new List<Func<IEnumerable<ISession>, IPrintable>>();

        /// <param name="templateFolder">The folder of the template files; created when missing.</param>
        /// <param name="database">Gives the client and clinic the elements print.</param>
        public PrintWizard(string templateFolder, IDatabase database)
        {
            this.templateFolder = templateFolder;
            Directory.CreateDirectory(templateFolder);
            elementCreators = new List<Func<IEnumerable<ISession>, IPrintable>>
            {
                sessions => new ClinicInfo(database),
                sessions => new GeneralPrintElements.DateTime(),
                sessions => new ClientInfo(database),
                sessions => new ProtocolName(sessions),
                sessions => new SessionDate(sessions)
            };
        }

        /// <summary>
        /// Adds a module's kind of page element: templates may name it from then on. The
        /// default layout keeps the general elements only.
        /// </summary>
        public void AddElementCreator(Func<IEnumerable<ISession>, IPrintable> create)
        {
            moduleElementCreators.Add(create);
        }

        public string GetTemplate(string id)
        {
            string path = TemplatePath(id);
            return path != null && File.Exists(path) ? path : string.Empty;
        }

        /// <summary>
        /// Stores the template under its id, replacing a template of the same id.
        /// </summary>
        public void AddTemplate(string template)
        {
            PrintTemplate parsed = PrintTemplate.Parse(template);
            File.WriteAllText(TemplatePath(parsed.Id), template);
        }

        /// <summary>
        /// Lets the user pick one of the stored templates; returns its id, or templateId when the
        /// dialog is cancelled.
        /// </summary>
        public string ChooseTemplate(string templateId)
        {
            using (TemplateChooser chooser = new TemplateChooser(Templates, templateId))
            {
                return chooser.ShowDialog() == DialogResult.OK ? chooser.SelectedId : templateId;
            }
        }

        /// <summary>
        /// Shows the page of the template in a print preview.
        /// </summary>
        public void ShowPreview(string templateId, IEnumerable<ISession> sessions)
        {
            using (PrintDocument document = CreateDocument(templateId, sessions))
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                preview.Document = document;
                preview.ShowDialog();
            }
        }

        /// <summary>
        /// A one-page document that prints the template's elements with the given sessions.
        /// </summary>
        public PrintDocument CreateDocument(string templateId, IEnumerable<ISession> sessions)
        {
            string path = GetTemplate(templateId);
            PrintTemplate template = path.Length > 0 ? PrintTemplate.Load(path) : DefaultTemplate();
            PrintDocument document = new PrintDocument();
            document.DocumentName = template.Name;
            document.PrintPage += (sender, e) =>
            {
                PrintPage(e.Graphics, template, sessions);
                e.HasMorePages = false;
            };
            return document;
        }

        /// <summary>
        /// The stored templates, in the order of their file names.
        /// </summary>
        public IList<PrintTemplate> Templates
        {
            get
            {
                List<PrintTemplate> templates = new List<PrintTemplate>();
                string[] files = Directory.GetFiles(templateFolder, "*.xml");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    templates.Add(PrintTemplate.Load(file));
                }
                return templates;
            }
        }

        private void PrintPage(Graphics g, PrintTemplate template, IEnumerable<ISession> sessions)
        {
            foreach (TemplateElement placed in template.Elements)
            {
                IPrintable element = CreateElement(placed.Name, sessions);
                if (element == null)
                {
                    continue;
                }
                if (!string.IsNullOrEmpty(placed.Settings))
                {
                    element.PrintSettings = placed.Settings;
                }
                // Elements rotate the Graphics for their own area; each starts from the page's
                // state.
                GraphicsState state = g.Save();
                element.Print(g, new ElementBounds(placed.Bounds), false);
                g.Restore(state);
                ((IDisposable)element).Dispose();
            }
        }

        /// <summary>
        /// A new element of the kind a template names, or null for a kind this wizard does not have.
        /// </summary>
        private IPrintable CreateElement(string name, IEnumerable<ISession> sessions)
        {
            foreach (Func<IEnumerable<ISession>, IPrintable> create in elementCreators.Concat(moduleElementCreators))
            {
                IPrintable element = create(sessions);
                if (element.PrintName == name)
                {
                    return element;
                }
                ((IDisposable)element).Dispose();
            }
            return null;
        }

        /// <summary>
        /// The general elements on a page: clinic and date at the top, the client below, then
        /// the protocol names beside the session dates.
        /// </summary>
        private PrintTemplate DefaultTemplate()
        {
            Rectangle[] areas =
            {
                new Rectangle(75, 75, 400, 150),
                new Rectangle(525, 75, 225, 40),
                new Rectangle(75, 250, 675, 250),
                new Rectangle(75, 525, 325, 200),
                new Rectangle(425, 525, 325, 200)
            };
            PrintTemplate template = new PrintTemplate();
            template.Id = string.Empty;
            template.Name = string.Empty;
            for (int i = 0; i < elementCreators.Count; i++)
            {
                IPrintable element = elementCreators[i](null);
                template.Elements.Add(new TemplateElement
                {
                    Name = element.PrintName,
                    X = areas[i].X,
                    Y = areas[i].Y,
                    Width = areas[i].Width,
                    Height = areas[i].Height
                });
                ((IDisposable)element).Dispose();
            }
            return template;
        }

        private string TemplatePath(string id)
        {
            if (string.IsNullOrEmpty(id) || id.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                return null;
            }
            return Path.Combine(templateFolder, id + ".xml");
        }
    }
}
