using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ZenraZo.Properties;

namespace ZenraZo
{
    public partial class Form1 : Form
    {
        //include data class declarations here for reading revision of read file
        SensorData sensorData = new SensorData();
        ServoData servoData = new ServoData();
        ProfileSetupData profileSetupData = new ProfileSetupData();
        DIData diData = new DIData();
        UOData uoData = new UOData();
        AnalogOutData analogOutData = new AnalogOutData();
        O2Data o2Data = new O2Data();
        SequencingData sequencingData = new SequencingData();
        CommData commData = new CommData();
        KeysSetupData keysSetupData = new KeysSetupData();
        KeyStatesData keyStatesData = new KeyStatesData();
        PCodeData pCodeData = new PCodeData();
        FSGData fsgData = new FSGData();

        /// <summary>
        /// Shows every settings group on the first sheet, "Parameters", one blank row between
        /// groups; with profiles, the four profile records follow on sheets of their own.
        /// </summary>
        public void DisplayAllData(BinaryReader rdr, Microsoft.Office.Interop.Excel.Sheets oSheets, Constants withProfiles)
        {
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oSheets[1];
            oSheet.Name = "Parameters";
            Microsoft.Office.Interop.Excel.Range rangeVar = oSheet["A1", Type.Missing];

            rangeVar = sensorData.DisplaySensorData(rdr, rangeVar);
            rangeVar = sensorData.DisplayThermalShockData(rdr, rangeVar);
            rangeVar = sensorData.DisplaySetbackData(rdr, rangeVar);
            rdr.BaseStream.Position = (int)Constants.SERVO_DATA_ADRS - 1; //addresses are single indexed
            rangeVar = servoData.DisplayServoData(rdr, rangeVar);
            rdr.BaseStream.Position = (int)Constants.SERVO_DATA_ADRS + (int)Constants.SERVO_DATA_LENGTH - 1;
            rangeVar = servoData.DisplayVFDData(rdr, rangeVar);
            rangeVar = profileSetupData.DisplayProfileSetupData(rdr, rangeVar, get_Filerev());
            rangeVar = diData.DisplayDIData(rdr, rangeVar);
            rangeVar = uoData.DisplayUOData(rdr, rangeVar);
            rangeVar = analogOutData.DisplayAnalogOutData(rdr, rangeVar);
            rangeVar = o2Data.DisplayO2Data(rdr, rangeVar);
            rangeVar = sequencingData.DisplaySequencingData(rdr, rangeVar, get_Filerev());
            rangeVar = commData.DisplayCommData(rdr, rangeVar);
            rangeVar = keysSetupData.DisplayKeysSetupData(rdr, rangeVar);
            rangeVar = keyStatesData.DisplayKeyStatesData(rdr, rangeVar);
            pCodeData.DisplayPCodeData(rdr, rangeVar);
            if (fsgFile == (uint)Constants.FSG_VERSION)
            {
                rangeVar = diData.DisplayFsgDIData(rdr, rangeVar[pCodeData.pcode_items.Length + 2, 0]);
                rangeVar = fsgData.DisplayFSGData(rdr, rangeVar);
                fsgData.DisplayValveProvingData(rdr, rangeVar);
            }
            sensorData.AutoFormatSheet(oSheet);

            if (withProfiles == Constants.WITH_PROFILES)
            {
                for (int i = 1; i <= (int)Constants.MAX_PROFILES; i++)
                {
                    oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oSheets.Add(Type.Missing, oSheet, Type.Missing, Type.Missing);
                    DisplayProfileSheet(rdr, oSheet, "Profile " + i);
                }
            }
        }

        /// <summary>
        /// Shows the four profile records, the first on the workbook's first sheet.
        /// </summary>
        public void DisplayAllProfiles(BinaryReader rdr, Microsoft.Office.Interop.Excel.Sheets oSheets)
        {
            Microsoft.Office.Interop.Excel._Worksheet oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oSheets[1];
            DisplayProfileSheet(rdr, oSheet, "Profile 1");
            for (int i = 2; i <= (int)Constants.MAX_PROFILES; i++)
            {
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oSheets.Add(Type.Missing, oSheet, Type.Missing, Type.Missing);
                DisplayProfileSheet(rdr, oSheet, "Profile " + i);
            }
        }

        public void DisplaySingleProfile(BinaryReader rdr, Microsoft.Office.Interop.Excel.Sheets oSheets)
        {
            DisplayProfileSheet(rdr, (Microsoft.Office.Interop.Excel._Worksheet)oSheets[1], "Profile");
        }

        private void DisplayProfileSheet(BinaryReader rdr, Microsoft.Office.Interop.Excel._Worksheet oSheet, string name)
        {
            oSheet.Name = name;
            profileSetupData.DisplayProfileData(rdr, oSheet["A1", Type.Missing], servoData);
        }
    } // end of Form1

    /// <summary>
    /// this is base class for other classes in this program
    /// </summary>
    public class DataOnExcel
    {

        /// <summary>
        /// Column widths are fitted before the indent is applied. Call this after all cells are
        /// filled, or later values are not taken into account.
        /// </summary>
        public void AutoFormatSheet(Microsoft.Office.Interop.Excel._Worksheet sheet)
        {
            sheet.Columns.AutoFit();
            sheet.Columns.IndentLevel = 1; //make look nice
        }

        /// <summary>
        /// Writes the heading in bold in rangeVar's cell and each item in the cells below it.
        /// Returns the cell right of the first item, where the values start.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range DisplayHeadersAndNames(Microsoft.Office.Interop.Excel.Range rangeVar, string heading, object[] items)
        {
            rangeVar.set_Value(Type.Missing, heading);
            rangeVar.Font.Bold = true;
            for (int i = 0; i < items.Length; i++)
            {
                rangeVar[i + 1, 0].set_Value(Type.Missing, items[i]);
            }
            return rangeVar[1, 1];
        }

        /// <summary>
        /// Shows a group of one-byte fields that have no decoder, one per item, and returns the
        /// cell of the next group's heading.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range DisplayByteValues(BinaryReader rdr, Microsoft.Office.Interop.Excel.Range rangeVar, string heading, object[] items)
        {
            Microsoft.Office.Interop.Excel.Range valueRange = DisplayHeadersAndNames(rangeVar, heading, items);
            for (int i = 0; i < items.Length; i++)
            {
                valueRange[i, 0].set_Value(Type.Missing, rdr.ReadByte());
            }
            return EndGroup(rangeVar, items.Length);
        }

        /// <summary>
        /// Borders a group from its heading over its rows and 2 columns. Returns the cell of the
        /// next group's heading, one blank row below the group's last row.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range EndGroup(Microsoft.Office.Interop.Excel.Range headingRange, int rows)
        {
            AutoFormatRange(headingRange, rows + 1, 2);
            return headingRange[rows + 2, 0];
        }

        public void AutoFormatRange(Microsoft.Office.Interop.Excel.Range rangeVar, object rows, object columns)
        {
            // Resize keeps the top-left cell of rangeVar and grows the block to rows by columns,
            // so a 1x1 start with (16, 2) borders a 16-row, 2-column block. Reassigning the
            // parameter changes only this local copy, so the caller's range is left unchanged.
            rangeVar = rangeVar.get_Resize(rows, columns);
            rangeVar.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous; //put borders around everything
        }


        // public string to read profiles assigned
        public string SetProfilesAssignedValue(byte assignedNum)
        {
            // Only the low four bits of assignedNum are read, one per profile. Higher bits are
            // ignored.
            byte i, numOfProfiles;
            string profilesAssigned = "";
            numOfProfiles = 0;
            // The first pass only counts set bits, so the second pass knows when the last number
            // is written and adds no trailing comma.
            for (i = 0; i < (int)Constants.MAX_PROFILES; i++) //check the four bits of the number encoding profile(s)
            {
                if ((((assignedNum) >> i) & 0x1) == 1)
                {
                    numOfProfiles++;
                }
            }

            //read down from 4 when bit = 1
            if (numOfProfiles != 0)
            {
                // Profiles are listed from the highest bit down and numbered 1 to 4, so 0x05 (bits
                // 0 and 2) gives "3,1" and 0x0F gives "4,3,2,1".
                for (i = (byte)Constants.MAX_PROFILES; i > 0; i--)
                {
                    if ((((assignedNum) >> (i - 1)) & 0x1) == 1)
                    {
                        profilesAssigned += i.ToString();
                        numOfProfiles--;
                        if (numOfProfiles != 0)
                        {
                            profilesAssigned += ",";
                        }
                    }

                }
            }
            else //no profile assigned to this one
            {
                // A value with none of the low four bits set, including zero, gives "None" rather
                // than an empty cell.
                profilesAssigned = "None";
            }
            return profilesAssigned;
        }

    } // end data class



    //subclasses for sensor, servo and limit controllers here

    /// <summary>
    /// description of Brivoro sensor data structure
    /// </summary>
    public class SensorData : DataOnExcel
    {

        /// <summary>
        /// Only ENGLISH_UNITS and METRIC_UNITS are tested. Any other value makes the range and
        /// setpoint decoders leave their cell or result at its default.
        /// </summary>
        public Constants units; //stores whether Eng or Met units...

        /// <summary>
        /// The Constants members act here as small numeric codes for sensor type. The same code
        /// means something different depending on the sensor slot: code 3 is TRACK_SENSOR_GRP1,
        /// "Track", on sensors 1-2 but INLET_SENSOR_GRP2, "Inlet", on sensor 3. sensorNum is
        /// zero-based (0-4). Any other value writes nothing to the cell.
        /// </summary>
        private void SetSensorType(int sensorNum, Microsoft.Office.Interop.Excel.Range rangeVar)        {
            
            // Sensors 1 and 2 accept five type codes. Anything else is shown as "Error".
            if (sensorNum == 0 || sensorNum == 1) //sensor 1 and 2
            {
                //switch statement for each sensor #####
                switch (sensor_struct[sensorNum].sensor_type)
                {
                    case Constants.UNUSED: //unused
                        rangeVar.set_Value(Type.Missing, "Unused");
                        break;
                    case Constants.WATER_SENSOR_GRP1: //water
                        rangeVar.set_Value(Type.Missing, "Water");
                        break;
                    case Constants.STEAM_SENSOR_GRP1: //steam
                        rangeVar.set_Value(Type.Missing, "Steam");
                        break;
                    case Constants.TRACK_SENSOR_GRP1: //track
                        rangeVar.set_Value(Type.Missing, "Track");
                        break;
                    case Constants.STANDBY_SENSOR_GRP1: //standby
                        rangeVar.set_Value(Type.Missing, "Standby");
                        break;
                    default: //error m1
                        rangeVar.set_Value(Type.Missing, "Error");
                        break;

                }
            }
            else if (sensorNum == 2) //sensor #3
            {
                //switch statement for each sensor #####
                switch (sensor_struct[sensorNum].sensor_type)
                {
                    case Constants.UNUSED: //unused
                        rangeVar.set_Value(Type.Missing, "Unused");
                        break;
                    case Constants.WATER_SENSOR_GRP2: //water
                        rangeVar.set_Value(Type.Missing, "Water");
                        break;
                    case Constants.STEAM_SENSOR_GRP2: //steam
                        rangeVar.set_Value(Type.Missing, "Steam");
                        break;
                    case Constants.INLET_SENSOR_GRP2: //inlet
                        rangeVar.set_Value(Type.Missing, "Inlet");
                        break;
                    case Constants.OUTDOOR_SENSOR_GRP2: //outdoor
                        rangeVar.set_Value(Type.Missing, "Outdoor");
                        break;
                    case Constants.STACK_SENSOR_GRP2: //stack
                        rangeVar.set_Value(Type.Missing, "Stack");
                        break;
                    default: //error
                        rangeVar.set_Value(Type.Missing, "Error");
                        break;

                }
            } //end of sensor #3
            else if (sensorNum == 3 || sensorNum == 4) //sensor #4 or #5
            {
                //switch statement for each sensor #####
                switch (sensor_struct[sensorNum].sensor_type)
                {
                    case Constants.UNUSED: //unused
                        rangeVar.set_Value(Type.Missing, "Unused");
                        break;
                    case Constants.INLET_SENSOR: //inlet
                        rangeVar.set_Value(Type.Missing, "Inlet");
                        break;
                    case Constants.FLAME_SIGNAL: //flame
                        rangeVar.set_Value(Type.Missing, "Flame");
                        break;
                    default: //error
                        rangeVar.set_Value(Type.Missing, "Error");
                        break;
                }
            } //end of sensors #4 and #5
        } //end of method to decode sensor type

        /// <summary>
        /// The range cell depends on both units and sensor type. Pressure sensors use the pressure
        /// tables, and temperature-type sensors use the temperature tables. sensor_type must
        /// already be read for this slot before calling.
        /// </summary>
        private void SetSensorRange(int sensorNum, Microsoft.Office.Interop.Excel.Range rangeVar)
        {

            if (sensorNum == 0 || sensorNum == 1) //sensor 1 and 2
            {
                if (units == Constants.ENGLISH_UNITS) //on EngUnits
                {
                    // The pressure-type code is STEAM_SENSOR_GRP1. Water and standby types are
                    // treated as temperature sensors.
                    if (sensor_struct[sensorNum].sensor_type == Constants.STEAM_SENSOR_GRP1) //#### check if range is relevant
                    {
                        rangeVar.set_Value(Type.Missing, SetEngPresSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else if (sensor_struct[sensorNum].sensor_type == Constants.WATER_SENSOR_GRP1
                            || sensor_struct[sensorNum].sensor_type == Constants.STANDBY_SENSOR_GRP1)
                    {
                        rangeVar.set_Value(Type.Missing, SetEngTempSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else
                    {
                        rangeVar.set_Value(Type.Missing, "Unused");
                    }
                }
                else if (units == Constants.METRIC_UNITS) //on metUnits
                {
                    if (sensor_struct[sensorNum].sensor_type == Constants.STEAM_SENSOR_GRP1) //#### check if range is relevant
                    {
                        rangeVar.set_Value(Type.Missing, SetMetPresSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else if (sensor_struct[sensorNum].sensor_type == Constants.WATER_SENSOR_GRP1
                            || sensor_struct[sensorNum].sensor_type == Constants.STANDBY_SENSOR_GRP1)
                    {
                        rangeVar.set_Value(Type.Missing, SetMetTempSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else
                    {
                        rangeVar.set_Value(Type.Missing, "Unused");
                    }
                }

            }//end of sen1 & 2
            else if (sensorNum == 2) //sensor 3
            {
                if (units == Constants.ENGLISH_UNITS) //on EngUnits
                {
                    if (sensor_struct[sensorNum].sensor_type == Constants.STEAM_SENSOR_GRP2) //#### check if range is relevant
                    {
                        rangeVar.set_Value(Type.Missing, SetEngPresSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else if (sensor_struct[sensorNum].sensor_type == Constants.WATER_SENSOR_GRP2
                        || (sensor_struct[sensorNum].sensor_type >= Constants.INLET_SENSOR_GRP2
                        && sensor_struct[sensorNum].sensor_type <= Constants.STACK_SENSOR_GRP2))
                    {
                        rangeVar.set_Value(Type.Missing, SetEngTempSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else
                    {
                        rangeVar.set_Value(Type.Missing, "Unused");
                    }
                }
                else if (units == Constants.METRIC_UNITS) //on metUnits
                {
                    if (sensor_struct[sensorNum].sensor_type == Constants.STEAM_SENSOR_GRP2) //#### check if range is relevant
                    {
                        rangeVar.set_Value(Type.Missing, SetMetPresSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else if (sensor_struct[sensorNum].sensor_type == Constants.WATER_SENSOR_GRP2
                        || (sensor_struct[sensorNum].sensor_type >= Constants.INLET_SENSOR_GRP2
                        && sensor_struct[sensorNum].sensor_type <= Constants.STACK_SENSOR_GRP2))
                    {
                        rangeVar.set_Value(Type.Missing, SetMetTempSensorRange(sensor_struct[sensorNum].sensor_range));
                    }
                    else
                    {
                        rangeVar.set_Value(Type.Missing, "Unused");
                    }
                }
            }//end of sen3
            else if (sensorNum == 3 || sensorNum == 4) //sensor 4 & 5
            {
                // Sensors 4 and 5 always use the inlet-temperature table, whatever their type
                // code.
                if (units == Constants.ENGLISH_UNITS) //on EngUnits
                {
                    rangeVar.set_Value(Type.Missing, SetEngInletTempSensorRange(sensor_struct[sensorNum].sensor_range));
                }
                else if (units == Constants.METRIC_UNITS) //on metUnits
                {
                    rangeVar.set_Value(Type.Missing, SetMetInletTempSensorRange(sensor_struct[sensorNum].sensor_range));
                }
            }//end of sens4 & 5

        } //end of method to decode sensor range

        //decoding methods
        private String SetEngPresSensorRange(Constants rng)
        {
            string value;
            switch (rng)
            {
                case Constants.UNUSED: //unused
                    value = "Unused";
                    break;
                case Constants.PRESSURE_IN_PSI_0_15: //15psi
                    value = "15psi";
                    break;
                case Constants.PRESSURE_IN_PSI_0_30: //30psi
                    value = "30psi";
                    break;
                case Constants.PRESSURE_IN_PSI_0_200:
                    value = "200psi";
                    break;
                case Constants.PRESSURE_IN_PSI_0_300:
                    value = "300psi";
                    break;
                case Constants.PRESSURE_IN_PSI_ABS_25:
                    value = "25psi";
                    break;
                default:
                    value = "Error";
                    break;
            }
            return value;
        }

        /// <summary>
        /// These are the metric equivalents of the psi table, code for code: 15psi is about 1030mB
        /// and 200psi is about 13.8B.
        /// </summary>
        private String SetMetPresSensorRange(Constants rng)
        {
            string value;

            switch (rng)
            {
                case Constants.UNUSED: //unused
                    value = "Unused";
                    break;
                case Constants.PRESSURE_IN_MBAR_0_1030: //15psi = 1030mB
                    value = "1030mB";
                    break;
                case Constants.PRESSURE_IN_MBAR_0_2070: //30psi = 2070mB
                    value = "2070mB";
                    break;
                case Constants.PRESSURE_IN_BAR_0_13P8:
                    value = "13.8B";
                    break;
                case Constants.PRESSURE_IN_BAR_0_20P7:
                    value = "20.7B";
                    break;
                case Constants.PRESSURE_IN_MBAR_ABS_1720:
                    value = "1720mB";
                    break;
                default:
                    value = "Error";
                    break;
            }
            return value;
        }

        /// <summary>
        /// The temperature range codes give span labels. Codes above TEMP_IN_F_32_752 are not valid
        /// here and give "Error".
        /// </summary>
        private String SetEngTempSensorRange(Constants rng)
        {
            string value;
            switch (rng)
            {
                case Constants.UNUSED: //unused
                    value = "Unused";
                    break;
                case Constants.TEMP_IN_F_32_350:
                    value = "32-350F";
                    break;
                case Constants.TEMP_IN_F_32_752:
                    value = "32-752F";
                    break;
                default:
                    value = "Error";
                    break;
            }
            return value;
        }

        private String SetMetTempSensorRange(Constants rng)
        {
            string value;
            switch (rng)
            {
                case Constants.UNUSED: //unused
                    value = "Unused";
                    break;
                case Constants.TEMP_IN_C_0_176:
                    value = "0-176C";
                    break;
                case Constants.TEMP_IN_C_0_400://conversion ok
                    value = "0-400C";
                    break;
                default:
                    value = "Error";
                    break;
            }
            return value;
        }

        /// <summary>
        /// The inlet table gives a single limit value, not a span, and accepts one more code
        /// (INLET_TEMP_IN_F_350) than the general temperature table.
        /// </summary>
        private String SetEngInletTempSensorRange(Constants rng)
        {
            string value;
            switch (rng)
            {
                case Constants.UNUSED: //unused
                    value = "Unused";
                    break;
                case Constants.INLET_TEMP_IN_F_300:
                    value = "300F";
                    break;
                case Constants.INLET_TEMP_IN_F_140:
                    value = "140F";
                    break;
                case Constants.INLET_TEMP_IN_F_350:
                    value = "350F";
                    break;
                default:
                    value = "Error";
                    break;
            }
            return value;
        }

        /// <summary>
        /// These are the Celsius equivalents of the Fahrenheit inlet table, e.g. 300F is about 149C
        /// and 140F is 60C.
        /// </summary>
        private String SetMetInletTempSensorRange(Constants rng)
        {
            string value;
            switch (rng)
            {
                case Constants.UNUSED: //unused
                    value = "Unused";
                    break;
                case Constants.INLET_TEMP_IN_C_149:
                    value = "149C";
                    break;
                case Constants.INLET_TEMP_IN_C_60:
                    value = "60C";
                    break;
                case Constants.INLET_TEMP_IN_C_176://up to Track (350F) conversion
                    value = "176C";
                    break;
                default:
                    value = "Error";
                    break;
            }
            return value;
        } //end of decode sensor range

        //arrays of sensor components
        public Sensor_Struct_Type[] sensor_struct = new Sensor_Struct_Type[(int)Constants.MAX_SENSORS];


        //labels to enable nice generic printing procedure to excel
        public object[] sensor_items = new object[]{
            "Units", 
            "SENSOR 1:", 
            "Type", 
            "Range", 
            "SENSOR 2:", 
            "Type", 
            "Range",
            "SENSOR 3:", 
            "Type",
            "Range", 
            "SENSOR 4:", 
            "Type", 
            "Range", 
            "SENSOR 5:", 
            "Type", 
            "Range", 
            "",
            "SETPOINT 1 SETUP:",
            "Sensor Used",
            "Limit Type",
            "Setpoint",
            "Cut In",
            "Cut Out",
            "P-Band",
            "High Marginal",
            "High Limit",
            "Integral",
            "Derivative",
            "SETPOINT 2 SETUP:",
            "Sensor Used",
            "Limit Type",
            "Setpoint",
            "Cut In",
            "Cut Out",
            "P-Band",
            "High Marginal",
            "High Limit",
            "Integral",
            "Derivative",
            "SETPOINT 3 SETUP:",
            "Sensor Used",
            "Limit Type",
            "Setpoint",
            "Cut In",
            "Cut Out",
            "P-Band",
            "High Marginal",
            "High Limit",
            "Integral",
            "Derivative"
        }; //end of listing of items

        /// <summary>
        /// sensor_num is one-based as stored in the setpoint record: 0 means no sensor, and 1-3
        /// index sensor_struct[sensor_num - 1]. Values above 3 and unmatched types return the
        /// initial "error". The setpoint's units come from the sensor it is tied to, so
        /// sensor_struct must be filled before setpoints are decoded.
        /// </summary>
        private string SetptDataBasedOnSensor(short setptItem, byte sensor_num)
        {
            //switch on sensor_num, then sensor_array[sensor_num - 1]
            string value = "error";
            if (sensor_num == 0) //no sensor selected
            {
                value = "N/A";
            }
            else if (sensor_num == 1 || sensor_num == 2) // then units depend on sensor
            {
                if (units == Constants.ENGLISH_UNITS) // #on EngUnits
                {
                    //need to convert to US
                    if (sensor_struct[sensor_num - 1].sensor_type == Constants.STEAM_SENSOR_GRP1)
                    {
                        value = SetEngPresValueMsg(setptItem, sensor_num);
                    }
                    else if (sensor_struct[sensor_num - 1].sensor_type == Constants.WATER_SENSOR_GRP1 ||
                        sensor_struct[sensor_num - 1].sensor_type == Constants.STANDBY_SENSOR_GRP1)
                    {
                        value = SetEngTempValueMsg(setptItem);
                    }
                    else
                    {
                        value = "error";
                    }
                }
                else if (units == Constants.METRIC_UNITS) //##on MetUnits
                {
                    if (sensor_struct[sensor_num - 1].sensor_type == Constants.STEAM_SENSOR_GRP1)
                    {
                        value = SetMetPresValueMsg(setptItem, sensor_num);
                    }
                    else if (sensor_struct[sensor_num - 1].sensor_type == Constants.WATER_SENSOR_GRP1 ||
                        sensor_struct[sensor_num - 1].sensor_type == Constants.STANDBY_SENSOR_GRP1)
                    {
                        value = SetMetTempValueMsg(setptItem);
                    }
                    else
                    {
                        value = "error";
                    }
                }
            } //end of sens 1 and 2
            else if (sensor_num == 3)
            {
                // Type codes not listed for sensor 3 fall to default and keep "error".
                switch (sensor_struct[sensor_num - 1].sensor_type)
                {
                    case Constants.STEAM_SENSOR_GRP2:
                        if (units == Constants.ENGLISH_UNITS)//on EngUnits
                        {
                            value = SetEngPresValueMsg(setptItem, sensor_num);
                        }
                        else if (units == Constants.METRIC_UNITS)
                        {
                            value = SetMetPresValueMsg(setptItem, sensor_num);
                        }
                        break;
                    case Constants.WATER_SENSOR_GRP2:

                    case Constants.INLET_SENSOR_GRP2:
                    case Constants.OUTDOOR_SENSOR_GRP2:
                    case Constants.STACK_SENSOR_GRP2:
                        if (units == Constants.ENGLISH_UNITS)//on EngUnits
                        {
                            value = SetEngTempValueMsg(setptItem);
                        }
                        else if (units == Constants.METRIC_UNITS)
                        {
                            value = SetMetTempValueMsg(setptItem);
                        }
                        break;
                    default:
                        break;
                }
            }
            return value;
        }

        /// <summary>
        /// Scaling depends on the sensor's range code. Low ranges (15, 30, 25 psi) are stored in
        /// tenths, so 153 gives "15.3 psi". High ranges (200, 300 psi) are stored in whole psi, so
        /// 153 gives "153 psi".
        /// </summary>
        private string SetEngPresValueMsg(short setptItem, byte sensor_num)
        {
            string value;
            //check what sensor setpt is on for units
            switch (sensor_struct[sensor_num - 1].sensor_range)
            {
                //on 15psi, 30psi & 25 psi
                case Constants.PRESSURE_IN_PSI_0_15:
                case Constants.PRESSURE_IN_PSI_0_30:
                case Constants.PRESSURE_IN_PSI_ABS_25:
                    value = ((float)setptItem / 10).ToString() + " psi";
                    break;
                //on 200psi & 300psi
                case Constants.PRESSURE_IN_PSI_0_200:
                case Constants.PRESSURE_IN_PSI_0_300:
                    value = (setptItem).ToString() + " psi";
                    break;
                default:
                    value = "error";
                    break;
            }//end of switch
            return value;
        } //end of eng pres decoding


        /// <summary>
        /// Temperatures are stored unscaled, so 180 gives "180 ºF".
        /// </summary>
        private string SetEngTempValueMsg(short setptItem)
        {
            return setptItem.ToString() + " ºF";
        } //end of eng temp decoding

        private string SetMetTempValueMsg(short setptItem)
        {
            return setptItem.ToString() + " ºC";
        } //end of met temp decoding

        /// <summary>
        /// For low ranges the stored value is whole millibar, so 1030 gives "1030 mB". For high
        /// ranges it is hundredths of a bar, so 1380 gives "13.8 B".
        /// </summary>
        private string SetMetPresValueMsg(short setptItem, byte sensor_num)
        {
            string value;
            //check what sensor setpt is on for units
            switch (sensor_struct[sensor_num - 1].sensor_range)
            {
                //on 15psi, 30psi & 25 psi
                case Constants.PRESSURE_IN_MBAR_0_1030:
                case Constants.PRESSURE_IN_MBAR_0_2070:
                case Constants.PRESSURE_IN_MBAR_ABS_1720:
                    value = (setptItem).ToString() + " mB";
                    break;
                //on 200psi & 300psi
                case Constants.PRESSURE_IN_BAR_0_13P8:
                case Constants.PRESSURE_IN_BAR_0_20P7:
                    value = ((float)setptItem / 100).ToString() + " B";
                    break;
                default:
                    value = "error";
                    break;
            }//end of switch
            return value;
        } //end of met pres decoding


        /// <summary>
        /// This is a single shared buffer. Each ReadSetptData call overwrites it, so one setpoint
        /// must be written out before the next is read.
        /// </summary>
        public Setpoint_Struct_Type setptData; //hold setpoint data

        //method to read setpoint data in a consistent manner for all 3 setpoints
        private void ReadSetptData(BinaryReader rdr)
        {
            // The read order must match the byte layout of the file record: four single bytes,
            // then six 16-bit little-endian fields, 16 bytes in all. Reordering or changing a
            // width shifts every later field in the stream.
            setptData.sensor_used = rdr.ReadByte();
            setptData.limit_type = rdr.ReadByte();
            setptData.integral = rdr.ReadByte();
            setptData.derivative = rdr.ReadByte();
            setptData.set_point = rdr.ReadUInt16();
            // Cut-in is the only signed field, so it can hold values below zero while its
            // neighbours cannot.
            setptData.cut_in = rdr.ReadInt16();
            setptData.cut_out = rdr.ReadUInt16();
            setptData.mod_range = rdr.ReadUInt16();
            setptData.high_marginal = rdr.ReadUInt16();
            setptData.high_limit = rdr.ReadUInt16();
        }

        /// <summary>
        /// Reads the units, the five sensors and the three setpoint records, and returns the cell
        /// of the next group's heading.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range DisplaySensorData(BinaryReader rdr, Microsoft.Office.Interop.Excel.Range rangeVar)
        {
            Microsoft.Office.Interop.Excel.Range valueRange = DisplayHeadersAndNames(rangeVar, "Sensor Setup", sensor_items);
            units = (Constants)rdr.ReadByte();
            valueRange.set_Value(Type.Missing, (int)units);

            // each sensor is a heading row, then its type and range rows
            for (int i = 0; i < sensor_struct.Length; i++)
            {
                sensor_struct[i].sensor_type = (Constants)rdr.ReadByte();
                sensor_struct[i].sensor_range = (Constants)rdr.ReadByte();
                SetSensorType(i, valueRange[3 * i + 2, 0]);
                SetSensorRange(i, valueRange[3 * i + 3, 0]);
            }

            // the 3 setpoints follow the units, the sensors' rows and the blank row; each is a
            // heading row, then its 10 rows in label order
            for (int i = 0; i < 3; i++)
            {
                ReadSetptData(rdr);
                Microsoft.Office.Interop.Excel.Range setptRange = valueRange[3 * sensor_struct.Length + 3 + 11 * i, 0];
                object[] values = {
                    setptData.sensor_used,
                    setptData.limit_type,
                    SetptDataBasedOnSensor((short)setptData.set_point, setptData.sensor_used),
                    SetptDataBasedOnSensor(setptData.cut_in, setptData.sensor_used),
                    SetptDataBasedOnSensor((short)setptData.cut_out, setptData.sensor_used),
                    SetptDataBasedOnSensor((short)setptData.mod_range, setptData.sensor_used),
                    SetptDataBasedOnSensor((short)setptData.high_marginal, setptData.sensor_used),
                    SetptDataBasedOnSensor((short)setptData.high_limit, setptData.sensor_used),
                    setptData.integral,
                    setptData.derivative
                };
                for (int j = 0; j < values.Length; j++)
                {
                    setptRange[j, 0].set_Value(Type.Missing, values[j]);
                }
            }
            return EndGroup(rangeVar, sensor_items.Length);
        }

        public Microsoft.Office.Interop.Excel.Range DisplayThermalShockData(BinaryReader rdr, Microsoft.Office.Interop.Excel.Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Thermal Shock", thermalShockItems);
        }

        public Microsoft.Office.Interop.Excel.Range DisplaySetbackData(BinaryReader rdr, Microsoft.Office.Interop.Excel.Range rangeVar)
        {
            return DisplayByteValues(rdr, rangeVar, "Setback", setbackItems);
        }


        //labels to enable nice generic printing procedure to excel
        public object[] thermalShockItems = new object[]{
            "Method Type",
            "Sensor Used",
            "Thermal Start",
            "Thermal Exit",
            "Min Low Fire",
            "Timed Override"
        }; //end of listing of items

        //labels to enable nice generic printing procedure to excel
        public object[] setbackItems = new object[]{
            "Sensor Used",
            "Limit Type",
            "Integral",
            "Derivative",
            "Override Hours",
            "Setback Sun",
            "Setback Mon",
            "Setback Tue",
            "Setback Wed",
            "Setback Thu",
            "Setback Fri",
            "Setback Sat",
            "Begin Setback",
            "End Setback",
            "Setback Setpoint",
            "Cut-In",
            "Cut-Out",
            "P-Band"
        }; //end of listing of items

    } //end of sensor class

    /// <summary>
    /// subclass for servos and VFDs connected 
    /// </summary>
    public class ServoData : DataOnExcel
    {
        //module for servo
        public byte GetNumOfServos(uint foundWord)
        {
            // Bits 1 through 10 are counted, and bit 0 is not part of the count. For example,
            // 0x0006 (bits 1 and 2) gives 2 servos.
            byte i;
            byte numOfServos = 0;
            for (i = 1; i <= (int)Constants.MAX_ACTUATORS; i++) //check rightmost 10 bits of word
            {
                if (((foundWord) >> i & 0x0001) == 1) //zero no servos installed
                {
                    numOfServos++;
                }
            }
            return numOfServos;
        }

        //public string method to read servo name
        public string GetServoName(byte servoName)
        {
            // The byte casts let the servo name codes of Constants be compared with the stored
            // byte.
            string value;
            switch (servoName)
            {
                case (byte)Constants.NO_SERVO: //unused
                    value = "Unused";
                    break;
                case (byte)Constants.FU1: 
                    value = "Fu1";
                    break;
                case (byte)Constants.FU2: 
                    value = "Fu2";
                    break;
                case (byte)Constants.GAS: 
                    value = "Gas";
                    break;
                case (byte)Constants.OIL: 
                    value = "Oil";
                    break;
                case (byte)Constants.CUP: 
                    value = "Cup";
                    break;
                //funky types
                case (byte)Constants.PUM:
                    value = "Pum";
                    break;
                case (byte)Constants.WAS:
                    value = "Was";
                    break;
                case (byte)Constants.PRI:
                    value = "Pri";
                    break;
                case (byte)Constants.FGR:
                    value = "Fgr";
                    break;
                case (byte)Constants.AIR:
                    value = "Air";
                    break;
                case (byte)Constants.FAN:
                    value = "Fan";
                    break;
                case (byte)Constants.SEC_AIR:
                    value = "Sec";
                    break;
                case (byte)Constants.SLE:
                    value = "Sle";
                    break;


                default:
                    value = "Error";
                    break;
            }//end of switch
            return value;

        }//end of method to decode servo name
      
        /// <summary>
        /// There is one entry per servo position, matching the ten SERVO blocks in servo_items and
        /// the ten bits counted in GetNumOfServos.
        /// </summary>
        public Servo_Struct_Type[] servoStruct = new Servo_Struct_Type[(int)Constants.MAX_ACTUATORS];
        /// <summary>
        /// There are two entries, matching the VFD 1 and VFD 2 blocks of vfdSetupItems.
        /// </summary>
        public byte[] vfdNames = new byte[(int)Constants.MAX_VFDS];

        /// <summary>
        /// Reads the servo block up to the two VFD names, which are kept for the VFD group, and
        /// returns the cell of the next group's heading.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range DisplayServoData(BinaryReader rdr, Microsoft.Office.Interop.Excel.Range rangeVar)
        {
            Microsoft.Office.Interop.Excel.Range valueRange = DisplayHeadersAndNames(rangeVar, "Servo Setup", servo_items);
            valueRange.set_Value(Type.Missing, rdr.ReadByte()); //servo speed
            valueRange[1, 0].set_Value(Type.Missing, GetNumOfServos(rdr.ReadUInt16()));

            // each servo is a heading row, then its name, assignment and direction rows
            for (int i = 0; i < servoStruct.Length; i++)
            {
                servoStruct[i].servo_name = rdr.ReadByte();
                servoStruct[i].profiles_assigned = rdr.ReadByte();
                servoStruct[i].direction = rdr.ReadByte();
                valueRange[4 * i + 3, 0].set_Value(Type.Missing, GetServoName(servoStruct[i].servo_name));
                valueRange[4 * i + 4, 0].set_Value(Type.Missing, SetProfilesAssignedValue(servoStruct[i].profiles_assigned));
                valueRange[4 * i + 5, 0].set_Value(Type.Missing, servoStruct[i].direction);
            }
            for (int i = 0; i < vfdNames.Length; i++)
            {
                vfdNames[i] = rdr.ReadByte();
            }
            return EndGroup(rangeVar, servo_items.Length);
        }

        /// <summary>
        /// Each VFD's name comes from vfdNames, read with the servo block; its other rows are read
        /// here.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range DisplayVFDData(BinaryReader rdr, Microsoft.Office.Interop.Excel.Range rangeVar)
        {
            Microsoft.Office.Interop.Excel.Range valueRange = DisplayHeadersAndNames(rangeVar, "VFD Setup", vfdSetupItems);
            int rowsPerVfd = vfdSetupItems.Length / vfdNames.Length;
            for (int i = 0; i < vfdNames.Length; i++)
            {
                valueRange[rowsPerVfd * i + 1, 0].set_Value(Type.Missing, GetServoName(vfdNames[i]));
                valueRange[rowsPerVfd * i + 2, 0].set_Value(Type.Missing, SetProfilesAssignedValue(rdr.ReadByte()));
                for (int j = 3; j < rowsPerVfd; j++)
                {
                    valueRange[rowsPerVfd * i + j, 0].set_Value(Type.Missing, rdr.ReadByte());
                }
            }
            return EndGroup(rangeVar, vfdSetupItems.Length);
        }

        //labels to enable nice generic printing procedure to excel
        public object[] servo_items = new object[]{
            "Servo Speed",
            "Servos Installed",
            "SERVO 1:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 2:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 3:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 4:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 5:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 6:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 7:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 8:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 9:",
            "Name", 
            "Assignment", 
            "Direction",
            "SERVO 10:",
            "Name", 
            "Assignment", 
            "Direction"
        }; //end of servo items

        //labels for vfd setup##
        public object[] vfdSetupItems = new object[]{
            "VFD 1:", 
            "Name", 
            "Assignment", 
            "Display Format",
            "Run Mode",
            "Tolerance",
            "Accel/Decel",
            "Stop Time",
            "Encoder Counts",
            "Gain",
            "Integral",
            "VFD 2:", 
            "Name", 
            "Assignment", 
            "Display Format",
            "Run Mode",
            "Tolerance",
            "Accel/Decel",
            "Stop Time",
            "Encoder Counts",
            "Gain",
            "Integral"
        }; //end of vfdSetupItems

    } //end of ServoData class
} //end of namespace
