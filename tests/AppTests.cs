/*
 * Runs the Phone program as its own dotnet process for each Run call, feeds it commands on
 * standard input and checks the printed screens as text. Run returns the start screen at index 0
 * and the screen after command i at index i. Each test instance has its own properties file. Saved
 * state, such as the chosen language or the hint already seen, therefore carries across Run calls
 * within one test but not between tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace X_Araber.Tests
{
    /// <summary>
    /// The app as the README starts it: the stand-in phone with commands on its standard input.
    /// </summary>
    public class AppTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a new path, and the file exists only once the app saves, so each
        /// test's first Run starts as a fresh install; deleting a file that was never written does
        /// nothing.
        /// </summary>
        readonly string properties = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");

        public void Dispose() => File.Delete(properties);

        /// <summary>
        /// The screen after the start, then after each command.
        /// </summary>
        string[] Run(params string[] commands)
        {
            // Input is UTF-8 without a byte order mark, so Arabic commands arrive intact and no
            // mark is put before the first command.
            ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Phone.Program).Assembly.Location)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardInputEncoding = new UTF8Encoding(false),
                StandardOutputEncoding = Encoding.UTF8,
            };
            start.Environment["X_ARABER_PROPERTIES"] = properties;
            using (Process phone = Process.Start(start))
            {
                // The app ends its loop on quit and then calls SendSleep before it exits.
                phone.StandardInput.Write(string.Join("\n", commands.Append("quit")) + "\n");
                phone.StandardInput.Close();
                string output = phone.StandardOutput.ReadToEnd();
                string errors = phone.StandardError.ReadToEnd();
                phone.WaitForExit();
                Assert.True(phone.ExitCode == 0 && errors == "", errors);
                // The phone prints each command after "> " before the screen that follows it, but
                // does not print quit, so Run("tap 1", "tap 3") splits into three pieces: the
                // start screen and one per command.
                string[] screens = output.Split("> ");
                Assert.Equal(commands.Length + 1, screens.Length);
                return screens;
            }
        }

        [Fact]
        public void Start_ShowsTheEnglishMainPageAndTheHintOnlyOnTheFirstStart()
        {
            string first = Run()[0];
            Assert.Contains("alert: Hint: Choose the timeline", first);
            Assert.Contains("== Arab History\n  [1] toolbar: Timeline\n  [2] toolbar: Religion\n  [3] toolbar: Search", first);
            Assert.Contains("label: Welcome", first);

            // This Run reuses the same properties file, so no alert here shows that the first
            // run's saved state is read back.
            string second = Run()[0];
            Assert.DoesNotContain("alert:", second);
            Assert.Contains("label: Welcome", second);
        }

        [Fact]
        public void Timeline_ShowsAnEntryAndMovesByButtonsAndSwipes()
        {
            // The list page: [1] menu, [2] the first entry; an entry: [2] previous, [3] next, [4] picture.
            string[] screens = Run("tap 1", "tap 3", "tap 3", "tap 3", "swipe -60", "swipe 20", "swipe 60", "tap 2");
            // Trace: tap 3 on the list opens its second row, 622. Next gives 661 with a swipe hint
            // alert, which the next step does not repeat, and then 762. A swipe of -60 moves on to
            // 929, one of 20 leaves it there, and one of 60 goes back to 762 before previous
            // returns to 661.
            Assert.Contains("[2] row: 570 | Year of the Elephant", screens[1]);
            Assert.Contains("[8] row: 1952 | Revolution of July", screens[1]);
            Assert.Contains("label: 622\n  label: Hijra\n  label: Muhammad and his companions", screens[2]);
            Assert.Contains("[4] image: medina.png", screens[2]);
            Assert.Contains("alert: :-): Swipe left or right", screens[3]);
            Assert.Contains("label: 661\n", screens[3]);
            Assert.DoesNotContain("alert:", screens[4]);
            Assert.Contains("label: 762\n", screens[4]);
            Assert.Contains("label: 929\n", screens[5]);
            Assert.Contains("label: 929\n", screens[6]);
            Assert.Contains("label: 762\n", screens[7]);
            Assert.Contains("label: 661\n", screens[8]);
        }

        [Fact]
        public void Timeline_StaysAtEitherEndWithoutLosingItsPlace()
        {
            // Tap 8 opens the last row, 1952, where next stays put and previous gives 1258. After
            // the menu, the first row, 570, also stays put on previous, while next gives 622.
            string[] screens = Run("tap 1", "tap 8", "tap 3", "tap 2", "tap 1", "tap 2", "tap 2", "tap 3");
            Assert.Contains("label: 1952\n", screens[3]);
            Assert.Contains("label: 1258\n", screens[4]);
            Assert.Contains("label: 570\n", screens[7]);
            Assert.Contains("label: 622\n", screens[8]);
        }

        [Fact]
        public void Information_ShowsATopicAndMovesWithinTheList()
        {
            // [1] previous, [2] next, [3] menu, then the topics.
            string[] screens = Run("tap 2", "tap 7", "tap 2", "tap 1", "tap 3", "tap 4", "tap 1", "tap 2");
            // Trace: tap 7 opens the last topic, where next stays put. Previous gives The Quran,
            // and the menu lists the topics again. From the first topic, Islam, previous stays put
            // while next gives Christianity.
            Assert.Contains("== Topics\n  [4] row: Islam\n  [5] row: Christianity\n  [6] row: The Quran\n  [7] row: The pilgrimage", screens[1]);
            Assert.Contains("label: The pilgrimage\n  label: The Hajj to Mecca", screens[2]);
            Assert.Contains("image: hadsch.png", screens[2]);
            Assert.Contains("label: The pilgrimage\n", screens[3]);
            Assert.Contains("label: The Quran\n", screens[4]);
            Assert.Contains("[4] row: Islam", screens[5]);
            Assert.Contains("label: Islam\n", screens[6]);
            Assert.Contains("label: Islam\n", screens[7]);
            Assert.Contains("label: Christianity\n", screens[8]);
        }

        [Fact]
        public void Picture_OpensFromAnEntryOrAResultAndZoomsWithinTheScreen()
        {
            // Taking screen, view and image as 360 by 640, as the expected numbers imply: pinch
            // 0.5 is held at scale 1 and prints no suffix. Pinch 2 at the centre keeps 180,320
            // under the fingers, giving 180 - 180*2 = -180 and 320 - 320*2 = -320. Swipe 500 from
            // -180 is clamped to 0, and swipe -1000 is clamped to 360 - 360*2 = -360.
            string[] screens = Run("tap 1", "tap 2", "tap 4", "pinch 0.5", "pinch 2", "swipe 500", "swipe -1000", "back", "back",
                                   "tap 3", "type hijra", "tap 2", "back");
            Assert.Contains("== P_VewPicture\n  image: mekka.png\n", screens[3]);
            Assert.Contains("image: mekka.png\n", screens[4]);
            Assert.Contains("image: mekka.png (scale 2, moved -180,-320)", screens[5]);
            Assert.Contains("image: mekka.png (scale 2, moved 0,-320)", screens[6]);
            Assert.Contains("image: mekka.png (scale 2, moved -360,-320)", screens[7]);
            Assert.DoesNotContain("P_VewPicture", screens[8]);
            Assert.Contains("label: 570\n", screens[8]);
            Assert.Contains("== P_VewPicture\n  image: medina.png\n", screens[12]);
            Assert.Contains("entry: hijra", screens[13]);
        }

        [Fact]
        public void Search_FiltersByTextDateOrHintAndKeepsTheTerm()
        {
            // Matching ignores case (HIJRA), accents (cordoba) and digit script (٦٢٢ for 622).
            // "type " passes an empty term, since Split keeps the empty part after the space, and
            // an empty term lists 570 to 1952 again.
            string[] screens = Run("tap 3", "type HIJRA", "type cordoba", "type ٦٢٢", "type 1258", "type nowhere", "type ", "type 929", "back", "tap 3", "type córdoba");
            Assert.Contains("label: 570 (aligned Center)", screens[1]);
            Assert.Contains("label: 1952 (aligned Center)", screens[1]);
            Assert.Contains("label: 622 (aligned Center)", screens[2]);
            Assert.DoesNotContain("label: 570 (aligned Center)", screens[2]);
            Assert.Contains("in Córdoba", screens[3]);
            Assert.Contains("label: 622 (aligned Center)", screens[4]);
            Assert.Contains("label: 1258 (aligned Center)", screens[5]);
            Assert.DoesNotContain("row", screens[6]);
            Assert.Contains("label: 570 (aligned Center)", screens[7]);
            Assert.Contains("label: 1952 (aligned Center)", screens[7]);
            // Search was left and reopened with tap 3, yet the entry still holds 929 and still
            // filters by it.
            Assert.Contains("entry: 929\n", screens[10]);
            Assert.Contains("label: 929 (aligned Center)", screens[10]);
            Assert.DoesNotContain("label: 570 (aligned Center)", screens[10]);
            Assert.Contains("in Córdoba", screens[11]);
        }

        [Fact]
        public void About_OpensThePlatformsAddress()
        {
            string[] screens = Run("tap 4", "tap 1");
            Assert.Contains("tabs: 1 About (shown), 2 Settings", screens[1]);
            Assert.Contains("label: X_Araber tells the history", screens[1]);
            Assert.Contains("[1] image: torleTix.png", screens[1]);
            Assert.Contains("open: https://www.app-platform.example/", screens[2]);
        }

        [Fact]
        public void Language_SwitchesTextsDirectionAndDataAndIsKept()
        {
            // Pick 1 selects Arabic, the first item, and returns straight to the main page, now
            // right to left. Tap 1 shows the timeline in Arabic; search then aligns its texts to
            // End and finds 929 with an Arabic term.
            string[] screens = Run("tap 5", "pick 1", "tap 1", "back", "tap 3", "type قرطبة");
            Assert.Contains("tabs: 1 About, 2 Settings (shown)", screens[1]);
            Assert.Contains("2 English (picked)", screens[1]);
            Assert.Contains("== تاريخ العرب (right to left)\n  [1] toolbar: الخط الزمني\n  [2] toolbar: الدين\n  [3] toolbar: بحث", screens[2]);
            Assert.Contains("label: أهلاً وسهلاً", screens[2]);
            Assert.Contains("row: 622 | الهجرة", screens[3]);
            Assert.Contains("label: البحث بالنص أو التاريخ أو الملاحظة (aligned End)\n  entry:  (aligned End)", screens[5]);
            Assert.Contains("label: 929 (aligned Center)", screens[6]);
            Assert.DoesNotContain("label: 570 (aligned Center)", screens[6]);

            // The second Run starts in Arabic because the choice was kept in this test's
            // properties file. Pick 2 returns to the English main page, and tap 2 opens the
            // topics.
            screens = Run("tap 5", "pick 2", "tap 2");
            Assert.Contains("== تاريخ العرب (right to left)", screens[0]);
            Assert.Contains("1 اللغة العربية (picked)", screens[1]);
            Assert.Contains("== Arab History\n  [1] toolbar: Timeline\n  [2] toolbar: Religion\n  [3] toolbar: Search", screens[2]);
            Assert.Contains("row: Islam", screens[3]);
        }
    }
}
