using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Office.Interop.Excel;

namespace ZenraZo.Tests
{
    /// <summary>
    /// Builds SD card files to shared/sd-card-layout.md and reads the workbook made from them.
    /// The Excel interfaces are embedded types of the program, which other assemblies cannot
    /// name, so the workbook is reached through dynamic.
    /// </summary>
    public class SdCardFile
    {
        private readonly List<byte> bytes = new List<byte>();

        public SdCardFile(byte first)
        {
            bytes.Add(first);
        }

        public int Length { get { return bytes.Count; } }

        /// <summary>
        /// A parameters file whose setpoints 1 to 3 use sensors 1 to 3: steam at 15psi, water
        /// and stack.
        /// </summary>
        public static SdCardFile Settings(int first, bool fsg)
        {
            return new SdCardFile((byte)first)
                .Sensors(0, new[] { 2, 1, 1, 2, 5, 1, 1, 3, 2, 2 },
                         new[] { 1, 0, 1, 0, 153, -5, 10, 20, 160, 170 },
                         new[] { 2, 1, 0, 1, 180, 170, 190, 10, 200, 210 },
                         new[] { 3, 0, 0, 0, 350, 340, 360, 10, 370, 380 })
                .Parameters(first & 0x3F, fsg);
        }

        public SdCardFile Bytes(params int[] values)
        {
            bytes.AddRange(values.Select(value => (byte)value));
            return this;
        }

        public SdCardFile Words(params int[] values)
        {
            foreach (int value in values)
            {
                bytes.AddRange(BitConverter.GetBytes((ushort)value));
            }
            return this;
        }

        public SdCardFile Filler(int count)
        {
            return Bytes(Enumerable.Repeat(0xEE, count).ToArray());
        }

        public SdCardFile Sequence(int first, int count)
        {
            return Bytes(Enumerable.Range(first, count).ToArray());
        }

        /// <summary>
        /// The sensor group: the units, five (type, range) pairs and three setpoint records.
        /// </summary>
        public SdCardFile Sensors(int units, int[] sensors, params int[][] setpoints)
        {
            Bytes(units).Bytes(sensors);
            foreach (int[] setpoint in setpoints)
            {
                Bytes(setpoint.Take(4).ToArray()).Words(setpoint.Skip(4).ToArray());
            }
            return this;
        }

        /// <summary>
        /// Every parameter group after the sensor group; min modulation and the five-slave
        /// sequencing come with revision 2.
        /// </summary>
        public SdCardFile Parameters(int revision, bool fsg)
        {
            Sequence(11, 6).Sequence(21, 18).Filler(97 - Length);
            Bytes(7).Words(0x0006).Bytes(3, 0x05, 1, 10, 0x0F, 0).Bytes(new int[24]).Bytes(11, 0).Filler(137 - Length);
            Bytes(0x01).Sequence(41, 8).Bytes(0).Sequence(51, 8);
            Bytes(revision < 2 ? new[] { 1, 100, 6, 90, 0, 0, 0, 0 } : new[] { 1, 100, 20, 6, 90, 25, 0, 0, 0, 0, 0, 0 });
            Bytes(1, 0x03, 0, 15, 0, 1).Bytes(new int[21]).Bytes(20, 0x08, 2);
            Bytes(1, 0x02, 3, 4).Bytes(new int[8]);
            Sequence(61, 3);
            Bytes(100, 0x06).Sequence(102, 9).Bytes(1, 2, 3, 7).Sequence(115, 37);
            Sequence(151, revision < 2 ? 11 : 15);
            Bytes(3, 247, 1, 0, 1, 0, 50, 1, 0, 1, 0).Words(1234).Bytes(0xAA, 0xBB);
            if (fsg)
            {
                Bytes(16, 1, 0, 15, 2, 1, 0, 0, 0, 15, 4, 2, 18, 8, 3);
                Bytes(9, 9, 9, 1, 1, 3, 9, 9, 9, 5, 0, 0, 9, 9, 9);
                Sequence(201, 12).Sequence(221, 4);
            }
            return this;
        }

        /// <summary>
        /// A profile record: positions are number * 1000 + point * 10 + actuator.
        /// </summary>
        public SdCardFile Profile(int number)
        {
            Bytes(number, 3, 10, 11, 0);
            for (int point = 1; point <= 23; point++)
            {
                Words(Enumerable.Range(1, 4).Select(actuator => number * 1000 + point * 10 + actuator).ToArray());
            }
            return this;
        }

        /// <summary>
        /// Reads byte 0 as button1_Click does, then calls Form1's display method with the reader,
        /// a new workbook's sheets of Excel's stand-in and the arguments that follow, and checks
        /// that it read the whole file. Returns the workbook's sheets.
        /// </summary>
        public List<dynamic> Display(string method, params object[] arguments)
        {
            return Display(bytes.ToArray(), method, arguments);
        }

        public static List<dynamic> Display(byte[] file, string method, params object[] arguments)
        {
            using (Form1 form = new Form1())
            using (BinaryReader reader = new BinaryReader(new MemoryStream(file)))
            {
                byte first = reader.ReadByte();
                typeof(Form1).GetField("fileRevision", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, (uint)first & 0x3F);
                typeof(Form1).GetField("fsgFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, (uint)first >> 7);
                dynamic sheets = ((dynamic)new ApplicationClass()).Workbooks.Add(Type.Missing).Worksheets;

                try
                {
                    typeof(Form1).GetMethod(method).Invoke(form, new object[] { reader, sheets }.Concat(arguments).ToArray());
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }

                if (reader.BaseStream.Position != file.Length)
                {
                    throw new InvalidDataException("read " + reader.BaseStream.Position + " of " + file.Length + " bytes");
                }
                return ((System.Collections.IEnumerable)sheets).Cast<dynamic>().ToList();
            }
        }

        public byte[] Truncated(int length)
        {
            return bytes.Take(length).ToArray();
        }

        /// <summary>
        /// The cells of a row from column A, joined by tabs, up to its last value.
        /// </summary>
        public static string Row(dynamic sheet, int row)
        {
            dynamic first = sheet["A" + row, Type.Missing];
            return string.Join("\t", Enumerable.Range(0, 6).Select(column => (object)first[0, column].get_Value(Type.Missing))).TrimEnd('\t');
        }
    }
}
