using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using ZALNERO.VO.NorberelButtonInterface;

namespace Suite.Tests
{
    /// <summary>
    /// Part 011 (hand button, through the NorberelInterface stand-in in stubs/) and part 021 (the
    /// post-install program, run on the real data folder, which the code fixes under
    /// CommonApplicationData: /usr/share under Mono, with MONO_IOMAP=all for its backslashes).
    /// </summary>
    public class SmallPartsTests
    {
        [DllImport("NorberelInterface.dll", EntryPoint = "SetStandInButtonPressed")]
        private static extern void SetButtonPressed(int pressed);

        /// <summary>
        /// Polls every 20 ms and tests the condition once more after the deadline, so a result
        /// reached at the last moment still counts.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.Now < end)
            {
                Thread.Sleep(20);
            }
            return condition();
        }

        [Fact]
        public void ShortPressOfTheHandButtonRaisesButtonClicked()
        {
            var button = new NorberelButton();
            int clicked = 0, pressed = 0;
            // Interlocked, as the handlers may run on another thread than the test.
            button.ButtonClicked += () => Interlocked.Increment(ref clicked);
            button.ButtonPressed += () => Interlocked.Increment(ref pressed);
            Assert.True(button.Connect());
            try
            {
                SetButtonPressed(1);
                // A 350 ms press must count as a click, not a hold.
                Thread.Sleep(350);
                SetButtonPressed(0);
                Assert.True(WaitFor(() => clicked == 1, 2000));
                // Waits on so a second click or a late ButtonPressed would show.
                Thread.Sleep(300);
                Assert.Equal(1, clicked);
                Assert.Equal(0, pressed);
            }
            finally
            {
                // Released in any case, so the next test does not start with the button held.
                SetButtonPressed(0);
                Assert.True(button.Disconnect());
            }
        }

        [Fact]
        public void HoldingTheHandButtonRaisesButtonPressedOnceAndItsReleaseIsNoClick()
        {
            var button = new NorberelButton();
            int clicked = 0, pressed = 0;
            button.ButtonClicked += () => Interlocked.Increment(ref clicked);
            button.ButtonPressed += () => Interlocked.Increment(ref pressed);
            Assert.True(button.Connect());
            try
            {
                SetButtonPressed(1);
                Assert.True(WaitFor(() => pressed == 1, 3000));
                // Held 1.5 s longer to show ButtonPressed fires once per hold and the release is
                // no click.
                Thread.Sleep(1500);
                SetButtonPressed(0);
                Thread.Sleep(400);
                Assert.Equal(1, pressed);
                Assert.Equal(0, clicked);
            }
            finally
            {
                SetButtonPressed(0);
                button.Disconnect();
            }
        }

        [Fact]
        public void AClosedDeviceCountsAsClosedSoClosingItAgainDoesNothing()
        {
            using (var device = new NorberelButtonInterface())
            {
                Assert.True(device.Open());
                Assert.True(device.Close());
                // A second Close on a closed device still returns true.
                Assert.True(device.Close());
            }
        }

        private const string MainLicence = "Business_Attendant.license";

        /// <summary>
        /// The data folder as PostProcessor builds it, and its three levels for the clean-up.
        /// </summary>
        private static readonly string DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VALDENO\\Business Attendant\\Data\\";

        /// <summary>
        /// Outermost to innermost; index 2 is the data folder itself.
        /// </summary>
        private static readonly string[] DataFolderLevels =
        {
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VALDENO"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VALDENO", "Business Attendant"),
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VALDENO", "Business Attendant", "Data")
        };

        private static void RunPostProcessor(string publishFolder)
        {
            // Main is private. Its string[] is wrapped in an object[], else Invoke would take the
            // array as the argument list.
            MethodInfo main = typeof(PostProcessor.Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            main.Invoke(null, new object[] { new[] { publishFolder } });
        }

        private static string NewPublishFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(folder, file), file);
            }
            return folder;
        }

        /// <summary>
        /// Deletes the given files of the data folder and the folder levels that did not exist
        /// before the test.
        /// </summary>
        private static void CleanDataFolder(bool[] levelExisted, IEnumerable<string> files)
        {
            foreach (string file in files)
            {
                string path = Path.Combine(DataFolderLevels[2], file);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            // Innermost first: Directory.Delete with false throws on a folder that is not empty,
            // and only levels this run created are removed.
            for (int i = DataFolderLevels.Length - 1; i >= 0; i--)
            {
                if (!levelExisted[i] && Directory.Exists(DataFolderLevels[i]))
                {
                    Directory.Delete(DataFolderLevels[i], false);
                }
            }
        }

        [Fact]
        public void PostInstallCopiesEveryLicenceButTheMainOneIntoTheDataFolder()
        {
            // A unique tag keeps this test's files apart from any others in the shared data
            // folder.
            string tag = "SmallPartsTests_" + Guid.NewGuid().ToString("N");
            string first = tag + "_A.license", second = tag + "_B.license";
            // Recorded before anything is created, so the clean-up removes only the levels this
            // run made.
            bool[] levelExisted = Array.ConvertAll(DataFolderLevels, Directory.Exists);
            // With the main licence present the program copies nothing, as the next test shows, so
            // this test could not tell.
            Assert.False(File.Exists(DataFolder + MainLicence), "the data folder already holds the main licence file");
            // Throws where CommonApplicationData is not writable, instead of the program's message box.
            Directory.CreateDirectory(DataFolderLevels[0]);
            // Only the two extra licences should be copied: not the main one, not the .txt file.
            string publish = NewPublishFolder(first, second, MainLicence, tag + ".txt");
            try
            {
                RunPostProcessor(publish);

                Assert.True(File.Exists(DataFolder + first));
                Assert.True(File.Exists(DataFolder + second));
                Assert.False(File.Exists(DataFolder + MainLicence));
                Assert.False(File.Exists(DataFolder + tag + ".txt"));
            }
            finally
            {
                CleanDataFolder(levelExisted, new[] { first, second, MainLicence, tag + ".txt" });
                Directory.Delete(publish, true);
            }
        }

        [Fact]
        public void PostInstallCopiesNothingOnceTheMainLicenceIsInTheDataFolder()
        {
            string licence = "SmallPartsTests_" + Guid.NewGuid().ToString("N") + ".license";
            bool[] levelExisted = Array.ConvertAll(DataFolderLevels, Directory.Exists);
            Assert.False(File.Exists(DataFolder + MainLicence), "the data folder already holds the main licence file");
            Directory.CreateDirectory(DataFolder);
            // The main licence already in the data folder makes the program skip copying.
            File.WriteAllText(DataFolder + MainLicence, MainLicence);
            string publish = NewPublishFolder(licence);
            try
            {
                RunPostProcessor(publish);

                Assert.False(File.Exists(DataFolder + licence));
            }
            finally
            {
                CleanDataFolder(levelExisted, new[] { licence, MainLicence });
                Directory.Delete(publish, true);
            }
        }
    }
}
