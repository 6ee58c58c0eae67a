/*
 * Checks the Parameters sheet that Form1's DisplayAllData writes from a settings file built by
 * SdCardFile, comparing it row by row against expected text. The file's first byte gives the
 * revision in its low six bits and sets fsgFile from its top bit, and the tests show how each of
 * these moves rows or adds them. A theory varies the units and the third sensor to check the range
 * and setpoint text, and a file that is cut off must fail with EndOfStreamException.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ZenraZo.Tests
{
    public class ParametersTests
    {
        /// <summary>
        /// Single fails unless the call leaves exactly one sheet, so an extra sheet also fails the
        /// test.
        /// </summary>
        private static dynamic Parameters(SdCardFile file)
        {
            return file.Display("DisplayAllData", Constants.WITHOUT_PROFILES).Single();
        }

        // each expected row is "row text", the text being the row's cells joined by tabs
        private static void AssertRows(dynamic sheet, params string[] rows)
        {
            foreach (string row in rows)
            {
                // The row number is the text before the first space. For "52 " it is 52, and
                // because Row trims trailing tabs an empty row gives "", so "52 " checks that row
                // 52 is blank. A row with no space makes Substring throw.
                string number = row.Substring(0, row.IndexOf(' '));
                Assert.Equal(row, number + " " + SdCardFile.Row(sheet, int.Parse(number)));
            }
        }

        [Fact]
        public void ParametersOnlyShowsEveryGroupDecoded()
        {
            // A first byte of 2 gives revision 2, and with the top bit clear there are no FSG
            // groups, so the sheet ends with an empty row 322.
            dynamic sheet = Parameters(SdCardFile.Settings(2, false));

            Assert.Equal("Parameters", sheet.Name);
            AssertRows(sheet,
                "1 Sensor Setup", "2 Units\t0", "3 SENSOR 1:", "4 Type\tSteam", "5 Range\t15psi", "7 Type\tWater", "8 Range\t32-752F",
                "10 Type\tStack", "11 Range\t32-350F", "13 Type\tInlet", "14 Range\t350F", "16 Type\tFlame", "17 Range\t140F",
                "19 SETPOINT 1 SETUP:", "20 Sensor Used\t1", "21 Limit Type\t0", "22 Setpoint\t15.3 psi", "23 Cut In\t-0.5 psi",
                "24 Cut Out\t1 psi", "25 P-Band\t2 psi", "26 High Marginal\t16 psi", "27 High Limit\t17 psi", "28 Integral\t1",
                "29 Derivative\t0", "33 Setpoint\t180 ºF", "44 Setpoint\t350 ºF", "51 Derivative\t0", "52 ",
                "53 Thermal Shock", "54 Method Type\t11", "59 Timed Override\t16", "61 Setback", "62 Sensor Used\t21", "79 P-Band\t38",
                "81 Servo Setup", "82 Servo Speed\t7", "83 Servos Installed\t2", "85 Name\tGas", "86 Assignment\t3,1", "87 Direction\t1",
                "89 Name\tAir", "90 Assignment\t4,3,2,1", "121 Name\tUnused", "122 Assignment\tNone",
                "125 VFD Setup", "127 Name\tFan", "128 Assignment\t1", "129 Display Format\t41", "136 Integral\t48",
                "138 Name\tUnused", "139 Assignment\tNone", "147 Integral\t58",
                "149 Profile Setup", "151 Profile Name\tGas", "152 Max Modulation\t100", "153 Min Modulation\t20", "155 Profile Name\tOil",
                "167 Digital Inputs", "169 Use\tBurner Control", "170 Assignment\t2,1", "173 Use\tGeneric", "205 Use\tAirflow Normally Open",
                "206 Assignment\t4", "207 Action\t2",
                "209 User Outputs", "211 Use\t1", "212 Assignment\t2", "213 On State\t3", "214 Off State\t4",
                "226 Analog Outputs", "229 VFD 2 Out\t63",
                "231 O2 Trim", "232 O2 Operation\t100", "233 Assignment\t3,2", "243 Fuel Type(1)\tNatural Gas", "244 Fuel Type(2)\tOil #2",
                "245 Fuel Type(3)\tOil #6", "246 Fuel Type(4)\tPropane", "283 Flue Low Time\t151",
                "285 Sequencing", "300 Slave Off Delay\t165", "302 Communications", "304 Unit Address\t247",
                "306 Keys Setup", "307 Burner On Key\t1", "312 Key States", "317 Auto Man Key State\t0",
                "319 Passcode Setup", "320 Site Code\t1234", "322 ");
        }

        [Fact]
        public void RevisionsBeforeTwoHaveNoMinModulationAndThreeSlaves()
        {
            // Revision 1 writes no min modulation and a shorter sequencing group, so the later
            // groups sit higher: Digital Inputs moves from row 167 to 163 and Passcode Setup from
            // row 319 to 311.
            dynamic sheet = Parameters(SdCardFile.Settings(1, false));

            AssertRows(sheet, "152 Max Modulation\t100", "153 PROFILE 2:", "154 Profile Name\tOil", "161 Max Modulation\t0",
                "163 Digital Inputs", "281 Sequencing", "286 3rd Slave On\t155", "287 Slave On Rate\t156", "292 Slave Off Delay\t161",
                "311 Passcode Setup", "312 Site Code\t1234");
        }

        [Fact]
        public void FsgFileAddsFsgGroupsAndAGenericGroupForEachGenericInput()
        {
            // 0x82 gives revision 0x82 & 0x3F = 2 and, through its top bit, fsgFile = 1, so the
            // FSG groups follow from row 322.
            dynamic sheet = SdCardFile.Settings(0x82, true).Display("DisplayAllData", Constants.WITHOUT_PROFILES).Single();

            AssertRows(sheet, "319 Passcode Setup", "320 Site Code\t1234", "321 ",
                "322 FSG Digital Inputs", "323 DI 11:", "324 Use\tPurge Hold", "328 Use\tGeneric", "329 Assignment\t2",
                "336 Use\tGeneric", "340 Use\tRun/Check", "341 Assignment\t4", "342 Action\t3",
                "344 DI 12:", "345 State\tAfter Prepurge", "346 Input State\t1", "347 Goto\tAlarm",
                "349 DI 14:", "350 State\tPTFI-MTFI", "351 Input State\t0", "352 Goto\tLockout",
                "354 Flame Safeguard", "355 Prove P Open\t201", "366 Purge Time\t212",
                "368 Gas Valve Proving", "369 Test Time 1\t221", "372 Test At\t224", "374 ");
        }

        /// <summary>
        /// Each case sets the units byte, the third sensor's type and range, and the first word of
        /// setpoint 3's record. Sensors 1 and 2 keep their type and range, but their text follows
        /// the units: 153 shows as 15.3 psi with units 0 and as 153 mB with units 1.
        /// </summary>
        [Theory]
        [InlineData(0, 2, 3, 150, "15psi", "15.3 psi", "32-752F", "180 ºF", "200psi", "150 psi")]
        [InlineData(1, 2, 3, 1380, "1030mB", "153 mB", "0-400C", "180 ºC", "13.8B", "13.8 B")]
        [InlineData(1, 5, 1, 350, "1030mB", "153 mB", "0-400C", "180 ºC", "0-176C", "350 ºC")]
        public void SensorRangesAndSetpointsFollowUnitsAndSensorType(int units, int type3, int range3, int setpoint3,
            string range1, string setpoint1, string range2, string setpoint2, string range3Text, string setpoint3Text)
        {
            // The first byte 2 is given alone, without Settings, so that the theory can choose the
            // sensor group; Parameters(2, false) then appends the same groups that Settings would.
            SdCardFile file = new SdCardFile(2)
                .Sensors(units, new[] { 2, 1, 1, 2, type3, range3, 1, 3, 2, 2 },
                         new[] { 1, 0, 0, 0, 153, 0, 0, 0, 0, 0 },
                         new[] { 2, 0, 0, 0, 180, 0, 0, 0, 0, 0 },
                         new[] { 3, 0, 0, 0, setpoint3, 0, 0, 0, 0, 0 })
                .Parameters(2, false);

            dynamic sheet = Parameters(file);

            AssertRows(sheet, "5 Range\t" + range1, "8 Range\t" + range2, "11 Range\t" + range3Text,
                "22 Setpoint\t" + setpoint1, "33 Setpoint\t" + setpoint2, "44 Setpoint\t" + setpoint3Text);
        }

        [Fact]
        public void ParametersFileThatEndsEarlyThrows()
        {
            // Keeping 250 bytes ends the file partway through the parameter groups. The
            // BinaryReader's EndOfStreamException reaches the assertion because Display rethrows
            // the exception thrown inside the reflected call.
            byte[] file = SdCardFile.Settings(2, false).Truncated(250);

            Assert.Throws<EndOfStreamException>(() => SdCardFile.Display(file, "DisplayAllData", Constants.WITHOUT_PROFILES));
        }
    }
}
