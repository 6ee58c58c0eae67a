/*
 * Checks the profile sheets that Form1 writes from records built by SdCardFile.Profile, both in
 * the with-profiles settings view and in the two profile-only views. Each sheet must show its
 * name, the actuator header and 23 points whose positions encode profile, point and actuator, so a
 * value read from the wrong place shows up. A file that is cut off must fail with
 * EndOfStreamException.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenraZo.Tests
{
    public class ProfileTests
    {
        private static readonly string[] ProfileNames = { "None", "Gas", "Was", "Fue", "Cog" };

        // SdCardFile.Profile(number) names actuators Gas, Air, Fan and Unused
        private static void AssertProfile(dynamic sheet, int number)
        {
            Assert.Equal("Profile Name\t" + ProfileNames[number], SdCardFile.Row(sheet, 1));
            Assert.Equal("\tGas\tAir\tFan\tUnused", SdCardFile.Row(sheet, 2));
            for (int point = 1; point <= 23; point++)
            {
                // For profile 2, point 3 the position is 2030, so row 5 must read 3, 2031, 2032,
                // 2033, 2034.
                int position = number * 1000 + point * 10;
                Assert.Equal(point + "\t" + (position + 1) + "\t" + (position + 2) + "\t" + (position + 3) + "\t" + (position + 4),
                             SdCardFile.Row(sheet, point + 2));
            }
            Assert.Equal("", SdCardFile.Row(sheet, 26));
        }

        [Fact]
        public void ProfilesAndParametersAddsFourProfileSheets()
        {
            var sheets = SdCardFile.Settings(2, false).Profile(1).Profile(2).Profile(3).Profile(4)
                .Display("DisplayAllData", Constants.WITH_PROFILES);

            Assert.Equal(new[] { "Parameters", "Profile 1", "Profile 2", "Profile 3", "Profile 4" }, sheets.Select(sheet => (string)sheet.Name));
            Assert.Equal("Site Code\t1234", SdCardFile.Row(sheets[0], 320));
            for (int number = 1; number <= 4; number++)
            {
                AssertProfile(sheets[number], number);
            }
        }

        [Fact]
        public void AllProfilesOnlyShowsFourProfileSheets()
        {
            var sheets = new SdCardFile(2).Profile(1).Profile(2).Profile(3).Profile(4).Display("DisplayAllProfiles");

            Assert.Equal(new[] { "Profile 1", "Profile 2", "Profile 3", "Profile 4" }, sheets.Select(sheet => (string)sheet.Name));
            for (int number = 1; number <= 4; number++)
            {
                AssertProfile(sheets[number - 1], number);
            }
        }

        [Fact]
        public void SingleProfileOnlyShowsOneProfileSheet()
        {
            dynamic sheet = new SdCardFile(2).Profile(1).Display("DisplaySingleProfile").Single();

            Assert.Equal("Profile", sheet.Name);
            AssertProfile(sheet, 1);
        }

        [Fact]
        public void ProfileFileThatEndsEarlyThrows()
        {
            // Each profile takes 5 bytes plus 23 × 4 words, which is 189 bytes, so after the first
            // byte the second profile spans bytes 190 to 378 and a length of 300 cuts it short.
            byte[] file = new SdCardFile(2).Profile(1).Profile(2).Truncated(300);

            Assert.Throws<EndOfStreamException>(() => SdCardFile.Display(file, "DisplayAllProfiles"));
        }
    }
}
