using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using SessionStore;
using Xunit;
using ZenveNo.DatabaseInterface;
using ZenveNo.PrintWizard;
using ZenveNo.PrintWizard.GeneralPrintElements;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.UI.Logic;

namespace Suite.Tests
{
    public class PrintTests
    {
        private static readonly Rectangle Area = new Rectangle(50, 50, 400, 300);

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "PrintTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Prints the document's page into a bitmap: raises its PrintPage as PrintDocument.Print
        /// does, which under Mono needs an installed printer first.
        /// </summary>
        private static Bitmap PrintPage(PrintWizard wizard, string templateId, IEnumerable<ISession> sessions)
        {
            var page = new Bitmap(827, 1169);
            using (PrintDocument document = wizard.CreateDocument(templateId, sessions))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                var bounds = new Rectangle(Point.Empty, page.Size);
                typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(document, new object[] { new PrintPageEventArgs(g, bounds, bounds, null) });
            }
            return page;
        }

        /// <summary>The page of a template holding one element, of the given kind and settings, in Area.</summary>
        private static Bitmap PrintElement(IDatabase db, IPrintable kind, SettingsData settings, IEnumerable<ISession> sessions)
        {
            var template = new PrintTemplate { Id = "one", Name = "One element" };
            template.Elements.Add(new TemplateElement
            {
                Name = kind.PrintName, X = Area.X, Y = Area.Y, Width = Area.Width, Height = Area.Height,
                Settings = Serializer.XmlSerialize(settings)
            });
            var wizard = new PrintWizard(NewFolder(), db);
            wizard.AddTemplate(Serializer.XmlSerialize(template));
            return PrintPage(wizard, "one", sessions);
        }

        private static byte[] Pixels(Bitmap page)
        {
            BitmapData data = page.LockBits(new Rectangle(Point.Empty, page.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var bytes = new byte[data.Stride * data.Height];
            System.Runtime.InteropServices.Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            page.UnlockBits(data);
            return bytes;
        }

        private static bool HasInk(Bitmap page, Rectangle area)
        {
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        return true;
            return false;
        }

        private static FileDatabase NewStore(out StoredClient client)
        {
            var db = new FileDatabase(NewFolder(), DatabaseType.ia_pro_q);
            client = db.NewClient("Ada", "Lovelace");
            client.City = "London";
            client.PersonNumber = "P-1";
            db.CurrentClient = client;
            return db;
        }

        private static StoredSession Session(ModuleId module, string name, IClient client, bool withTest)
        {
            var session = new StoredSession(module, new System.DateTime(2026, 11, 2, 10, 30, 0), client) { Name = name };
            if (withTest)
                session.NewTest("Test");
            return session;
        }

        [Fact]
        public void WizardPrintsTheDefaultPageOfTheGeneralElements()
        {
            StoredClient client;
            FileDatabase db = NewStore(out client);
            var wizard = new PrintWizard(NewFolder(), db);
            var sessions = new ISession[] { Session(ModuleId.AUD, "Tone", client, true) };

            Bitmap page = PrintPage(wizard, "no such template", sessions);

            // Clinic, date, client, protocol names, session dates: each writes inside its area.
            foreach (Rectangle area in new[] { new Rectangle(80, 80, 390, 140), new Rectangle(530, 80, 215, 30),
                new Rectangle(80, 255, 665, 240), new Rectangle(80, 530, 315, 190), new Rectangle(430, 530, 315, 190) })
                Assert.True(HasInk(page, area), "nothing printed in " + area);
            Assert.False(HasInk(page, new Rectangle(75, 800, 675, 300)));
        }

        [Fact]
        public void AddedTemplateIsFoundByItsIdAndItsElementPrintsOnlyInItsArea()
        {
            var date = new ZenveNo.PrintWizard.GeneralPrintElements.DateTime();
            Bitmap page = PrintElement(null, date, date.ElementSettings, null);

            Assert.True(HasInk(page, Area));
            Assert.False(HasInk(page, new Rectangle(0, Area.Bottom + 2, 827, 400)));
            Assert.False(HasInk(page, new Rectangle(Area.Right + 2, 0, 300, 600)));

            var wizard = new PrintWizard(NewFolder(), null);
            wizard.AddTemplate("<PrintTemplate Id=\"t7\" Name=\"Seven\" />");
            Assert.EndsWith("t7.xml", wizard.GetTemplate("t7"));
            Assert.Equal("", wizard.GetTemplate("t8"));
            Assert.Equal(new[] { "Seven" }, new[] { wizard.Templates[0].Name });
        }

        [Fact]
        public void ClientInfoPrintsTheSelectedFieldsOfTheStoresCurrentClient()
        {
            StoredClient client;
            FileDatabase db = NewStore(out client);
            var kind = new ClientInfo(db);
            SettingsData global = kind.ElementSettings;

            byte[] first = Pixels(PrintElement(db, kind, global, null));
            client.PersonNumber = "P-2";
            byte[] otherUnshownField = Pixels(PrintElement(db, kind, global, null));
            client.LastName = "Byron";
            byte[] otherLastName = Pixels(PrintElement(db, kind, global, null));

            // The default choice shows the name fields but not the person number.
            Assert.Equal(first, otherUnshownField);
            Assert.NotEqual(first, otherLastName);

            // An element's own choice shows the person number only.
            SettingsData local = Serializer.XmlDeserialize(Serializer.XmlSerialize(global), typeof(SettingsData)) as SettingsData;
            local.UseGlobalSettings = false;
            local.LocalSettings = new LocalSettings();
            local.LocalSettings.SelectedClientFields.Add("PersonNumber");
            local.LocalSettings.SortedClientFields.Add("PersonNumber");
            byte[] ownChoice = Pixels(PrintElement(db, kind, local, null));
            client.LastName = "Lovelace";
            Assert.Equal(ownChoice, Pixels(PrintElement(db, kind, local, null)));
            client.PersonNumber = "P-3";
            Assert.NotEqual(ownChoice, Pixels(PrintElement(db, kind, local, null)));
        }

        [Fact]
        public void ClinicInfoPrintsAClinicThatHasNoCountry()
        {
            string folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "Database"));
            File.WriteAllText(Path.Combine(folder, "Database", "Clinic.xml"), "<Clinic Name=\"Hearing Centre\" City=\"York\" />");
            var db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            var kind = new ClinicInfo(db);
            SettingsData settings = Serializer.XmlDeserialize(Serializer.XmlSerialize(kind.ElementSettings), typeof(SettingsData)) as SettingsData;
            settings.UseGlobalSettings = false;
            settings.LocalSettings = new LocalSettings();
            settings.LocalSettings.SortedClinicFields.AddRange(new[] { "Name", "CountryId" });
            settings.LocalSettings.SelectedClinicFields.AddRange(new[] { "Name", "CountryId" });

            Assert.True(HasInk(PrintElement(db, kind, settings, null), Area));
        }

        [Fact]
        public void ProtocolNamePrintsTheSessionsWithTestsOfTheChosenModules()
        {
            StoredClient client;
            FileDatabase db = NewStore(out client);
            var kind = new ProtocolName();
            SettingsData audOnly = kind.ElementSettings;
            audOnly.Modules = (int)Modules.AUD;
            SettingsData audAndHit = Serializer.XmlDeserialize(Serializer.XmlSerialize(audOnly), typeof(SettingsData)) as SettingsData;
            audAndHit.Modules = (int)(Modules.AUD | Modules.HIT);
            ISession tone = Session(ModuleId.AUD, "Tone", client, true);
            ISession coupler = Session(ModuleId.HIT, "Coupler", client, true);
            ISession untested = Session(ModuleId.AUD, "Untested", client, false);
            var all = new[] { tone, coupler, untested };

            byte[] audPage = Pixels(PrintElement(db, kind, audOnly, all));

            Assert.Equal(Pixels(PrintElement(db, kind, audOnly, new[] { tone })), audPage);
            Assert.NotEqual(audPage, Pixels(PrintElement(db, kind, audAndHit, all)));
            Assert.Equal(Pixels(PrintElement(db, kind, audAndHit, new[] { tone, coupler })), Pixels(PrintElement(db, kind, audAndHit, all)));
        }

        [Fact]
        public void DatePrintsTodayInTheChosenFormatAndCulture()
        {
            var kind = new ZenveNo.PrintWizard.GeneralPrintElements.DateTime();
            Func<DateTimeFormat, string, bool, byte[]> print = (format, culture, useCurrent) =>
            {
                SettingsData settings = Serializer.XmlDeserialize(Serializer.XmlSerialize(kind.ElementSettings), typeof(SettingsData)) as SettingsData;
                settings.DateTimeFormat = format;
                settings.CultureInfo = culture;
                settings.UseCurrentCulture = useCurrent;
                return Pixels(PrintElement(null, kind, settings, null));
            };
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                byte[] yearFrench = print(DateTimeFormat.Year, "fr-FR", false);

                // Month prints the month and day, Year the year and month.
                Assert.NotEqual(yearFrench, print(DateTimeFormat.Month, "fr-FR", false));
                Assert.NotEqual(yearFrench, print(DateTimeFormat.Year, "en-US", false));
                Assert.NotEqual(yearFrench, print(DateTimeFormat.LongDate, "fr-FR", false));
                // The current culture wins over the stored one when chosen.
                Assert.Equal(yearFrench, print(DateTimeFormat.Year, "en-US", true));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void ElementSettingsSurviveTheirXmlForm()
        {
            var settings = new SettingsData
            {
                Text = "t", Rotation = 270, Border = true, Font = "Arial, 9pt", Modules = 5, UseGlobalSettings = false,
                DateTimeFormat = DateTimeFormat.ShortTime, CultureInfo = "de-DE", FitToSize = true, HorizontalAlignment = 2,
                LocalSettings = new LocalSettings()
            };
            settings.LocalSettings.SelectedClientFields.Add("City");
            settings.LocalSettings.SortedClinicFields.Add("Name");

            var back = (SettingsData)Serializer.XmlDeserialize(Serializer.XmlSerialize(settings), typeof(SettingsData));

            Assert.Equal(Serializer.XmlSerialize(settings), Serializer.XmlSerialize(back));
            Assert.Equal(DateTimeFormat.ShortTime, back.DateTimeFormat);
            Assert.Equal(new[] { "City" }, back.LocalSettings.SelectedClientFields);
            Assert.Equal(new[] { "Name" }, back.LocalSettings.SortedClinicFields);
        }

        [Fact]
        public void DateFormatsShowTheDateAndTimeDetailTheyAreNamedFor()
        {
            CultureInfo us = new CultureInfo("en-US");
            System.DateTime date = new System.DateTime(2024, 3, 5, 14, 7, 9);
            Func<DateTimeFormat, string> text = format => date.ToString(ZenveNo.PrintWizard.GeneralPrintElements.UI.DateSetup.GetFormat(format), us);

            Assert.Equal(text(DateTimeFormat.LongDate) + " " + text(DateTimeFormat.LongTime), text(DateTimeFormat.FullDateLongTime));
            Assert.Equal(text(DateTimeFormat.LongDate) + " " + text(DateTimeFormat.ShortTime), text(DateTimeFormat.FullDateShortTime));
            Assert.Equal(text(DateTimeFormat.ShortDate) + " " + text(DateTimeFormat.LongTime), text(DateTimeFormat.GeneralDateLongTime));
            Assert.Equal(text(DateTimeFormat.ShortDate) + " " + text(DateTimeFormat.ShortTime), text(DateTimeFormat.GeneralDateShortTime));
            Assert.Equal("Tuesday, March 5, 2024", text(DateTimeFormat.LongDate));
            Assert.Equal("2:07:09 PM", text(DateTimeFormat.LongTime));
        }

        [Fact]
        public void MonthFormatShowsTheMonthAndDayNotTheYear()
        {
            CultureInfo us = new CultureInfo("en-US");
            System.DateTime date = new System.DateTime(2024, 3, 5, 14, 7, 9);
            string month = date.ToString(ZenveNo.PrintWizard.GeneralPrintElements.UI.DateSetup.GetFormat(DateTimeFormat.Month), us);

            Assert.Contains("March", month);
            Assert.DoesNotContain("2024", month);
        }

        [Fact]
        public void DateSetupTakesACultureThatIsNotListedAfterAListedOne()
        {
            using (var dialog = new ZenveNo.PrintWizard.GeneralPrintElements.UI.DateSetup())
            {
                dialog.CultureInfo = "de-DE";
                dialog.CultureInfo = "de";

                Assert.Equal("de", dialog.CultureInfo);
            }
        }
    }
}
