using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZenraZo
{
    /// <summary>
    /// Enumeration of constants.
    /// </summary>
    public enum Constants
    {
        /// <summary>
        /// Many members below share numeric values, so Enum.GetName or ToString on a Constants
        /// value may return a different member from the same group; compare by number within a
        /// known group.
        /// </summary>
        NON_FSG_VERSION = 0,

        FSG_VERSION = 1,


        /// <summary>
        /// Same value as NON_FSG_VERSION; these flags are only meaningful in the field that stores
        /// them.
        /// </summary>
        WITHOUT_PROFILES = 0,

        WITH_PROFILES = 1,


       
        WITHOUT_DATA = 0,

        WITH_DATA = 1,


        /// <summary>
        /// Sensor block starts at 2 and spans 96, ending at 98 where the servo block begins;
        /// changing either length must keep the blocks adjacent.
        /// </summary>
        SENSOR_DATA_ADRS = 2,    /* sensor data address single indexed */
        SENSOR_DATA_LENGTH = 96,

        /// <summary>
        /// 98 + 40 gives 138 as the first address after servo data.
        /// </summary>
        SERVO_DATA_ADRS = 98,    /* servo data address, single indexed */
        SERVO_DATA_LENGTH = 40,
        
        /// <summary>
        /// Upper bound for sensor arrays; ANA_OUT_SENSOR_1..5 also assume five sensors.
        /// </summary>
        MAX_SENSORS = 5,

        ENGLISH_UNITS = 0,
        METRIC_UNITS = 1,

        
       
        /// <summary>
        /// Group 1 and group 2 reuse values 1 to 4 with different meanings, so the group must be
        /// known before decoding a sensor type.
        /// </summary>
        UNUSED = 0,       /*  SENSOR GROUP 1 SENSOR TYPES  */
        WATER_SENSOR_GRP1 = 1,
        STEAM_SENSOR_GRP1 = 2,
        TRACK_SENSOR_GRP1 = 3,
        STANDBY_SENSOR_GRP1 = 4,

        /*  SENSOR GROUP 2 SENSOR TYPES  */
        WATER_SENSOR_GRP2 = 1,
        STEAM_SENSOR_GRP2 = 2,
        INLET_SENSOR_GRP2 = 3,
        OUTDOOR_SENSOR_GRP2 = 4,
        STACK_SENSOR_GRP2 = 5,

        /// <summary>
        /// FGR codes overlap sensor group codes; read them only from FGR fields.
        /// </summary>
        INLET_SENSOR = 1,            /*  FGR SENSOR TYPES  */
        FLAME_SIGNAL = 2,

        /*****   measurement units with ENGLISH UNITS  ****/
        
        /*****   for sensors type 'PRESSURE':  */
        PRESSURE_IN_PSI_0_15 = 1,
        /// <summary>
        /// Range codes depend on ENGLISH_UNITS or METRIC_UNITS; code 3 is 0-200 psi in English
        /// units but 0-13.8 bar in metric.
        /// </summary>
        PRESSURE_IN_PSI_0_30 = 2,
        PRESSURE_IN_PSI_0_200 = 3,
        PRESSURE_IN_PSI_0_300 = 4,
        PRESSURE_IN_PSI_ABS_25 = 5,

        /*****   for sensors type 'TEMPERATURE':   */
        TEMP_IN_F_32_350 = 1,
        TEMP_IN_F_32_752 = 2,

        /*****   measurement units with METRIC UNITS  ****/
        /*****   for sensors type 'PRESSURE':  */
        PRESSURE_IN_MBAR_0_1030 = 1,
        PRESSURE_IN_MBAR_0_2070 = 2,
        PRESSURE_IN_BAR_0_13P8 = 3,
        PRESSURE_IN_BAR_0_20P7 = 4,
        PRESSURE_IN_MBAR_ABS_1720 = 5,

        /*****   for sensors type 'TEMPERATURE':   */
        TEMP_IN_C_0_176 = 1,
        TEMP_IN_C_0_400 = 2,

        /*****   measurement units with ENGLISH UNITS  ****/
        /*****   for INLET TEMP type 'MODBUS':  */
        INLET_TEMP_IN_F_300 = 1,
        INLET_TEMP_IN_F_140 = 2,
        INLET_TEMP_IN_F_350 = 3,

        /*****   measurement units with METRIC UNITS  ****/
        /*****   for INLET TEMP type 'MODBUS':  */
        INLET_TEMP_IN_C_149 = 1,
        INLET_TEMP_IN_C_60 = 2,
        INLET_TEMP_IN_C_176 = 3,

        DEVIATION = 0,    /* Deviation from setpoint */
        ABSOLUTE = 1,     /* Absolute value */

        /// <summary>
        /// Servo name codes 0 to 13; the servo_name byte in Servo_Struct_Type holds one of these.
        /// </summary>
        NO_SERVO = 0,    /* SERVO ENUMERATION  */
        FU1 = 1,
        FU2 = 2,
        GAS = 3,
        OIL = 4,
        CUP = 5,
        PUM = 6,
        WAS = 7,
        PRI = 8,
        FGR = 9,
        AIR = 10,
        FAN = 11,
        SEC_AIR = 12,
        /// <summary>
        /// Kept so stored value 13 still decodes.
        /// </summary>
        SLE = 13,    /* Old Name; replaced by STR and STACK */

        CW = 0,    /* Clockwise direction */
        CCW = 1,    /* Counterclockwise direction */

        /// <summary>
        /// Not a 0/1 flag like CW and CCW; a direction byte cannot hold 1009, so this value is not
        /// stored in Servo_Struct_Type.direction.
        /// </summary>
        CCW_CONSTANT = 1009,

        /// <summary>
        /// Four profiles matches the profile bit sets held in profiles_assigned bytes.
        /// </summary>
        MAX_PROFILES = 4,

        /// <summary>
        /// Regular controllers report 10 inputs, FSG controllers 5; choose the bound by REGULAR_DIS
        /// or FSG_DIS.
        /// </summary>
        MAX_DIGITAL_INPUTS = 10,
        MAX_FSG_DIGITAL_INPUTS = 5,
        REGULAR_DIS = 0,
        FSG_DIS = 1,

        /// <summary>
        /// Input function codes 0 to 20 for Digital_Input_Struct_Type.di_use.
        /// </summary>
        DI_UNUSED = 0,
        BURNER_CONTROL = 1,    /* Functional States */
        SETPT_2_SEL = 2,
        LOWFIRE_HOLD = 3,
        ALARM_RESET = 4,
        MANUAL_MODULATE = 5,
        O2_TRIM_ENABLE = 6,
        FORCED_SETBACK = 7,
        SETBACK_OVERIDE = 8,
        SEQUENCING = 9,
        SEQUENCING_OFF = 10,
        TRACK_ON = 11,
        DI_LOCKOUT = 12,
        GAS_VALVE_PROVING_NO = 13,
        GAS_VALVE_PROVING_NC = 14,
        GENERIC = 15,
        PURGE_HOLD = 16,
        FUEL_VALVE_END = 17,
        RUN_CHECK = 18,
        AIRFLOW_NORM_CLOSED = 19,
        AIRFLOW_NORM_OPEN = 20,

        AND = 0,    /* Digital Input Logic */
        OR = 1,

        DI_ST_ALL = 0,    /* Prohibited input states */
        DI_ST_AFTER_PRE_PURGE = 1,
        DI_ST_HF_PURGE_ONLY = 2,
        DI_ST_AFTER_HF_PURGE = 3,
        DI_ST_AFTER_LF_PURGE = 4,
        DI_ST_PTFI_MTFI_ONLY = 5,

        /* Input ON input state */
        DI_GO_TO_LOCKOUT = 0,
        DI_GO_TO_STANDBY_1S = 1,
        DI_GO_TO_STANDBY_3S = 2,
        DI_GO_TO_ALARM = 3,

        /* Servo ENUMERATIONS */
        MAX_ACTUATORS = 10,
        MAX_ACTUATORS_IN_A_PROFILE = 4,    /* In FSA it is 5 */

        /// <summary>
        /// Index bound for commissioning point tables per profile.
        /// </summary>
        MAX_COMMISSIONING_POINTS = 23,
        PROFILE_NONE = 0,    /* Fuel Type Selection */
        GAS_PROFILE = 1,
        WAS_PROFILE = 2,
        FUE_PROFILE = 3,
        COG_PROFILE = 4,
        SOL_PROFILE = 5,    /* Also known as LPG */
        OIL_PROFILE = 6,    /* High sulfur fuel oil */
        HVY_PROFILE = 7,
        GAS1_PROFILE = 8,
        GAS2_PROFILE = 9,    /* Duel Fuel */
        OIL1_PROFILE = 10,    /* Duel Fuel #2 */
        OIL2_PROFILE = 11,

        THERM_SHOCK_UNUSED = 0,    /* off */
        THERM_SHOCK_LOW_FIRE = 1,    /* at low fire */
        THERM_SHOCK_SEGMENT = 2,    /* Only for FSA */

        NO_SETBACK = 0,    /* dipswitch setback options */
        SCHEDULE = 1,
        ALL_SETBACK = 2,

        BAUD_4800 = 0,    /* Serial port options  */
        BAUD_9600 = 1,
        BAUD_19200 = 2,
        BAUD_38400 = 3,
        BAUD_57600 = 4,

        SEQUENCING_UNUSED = 0,
        SEQUENCING_KEYPAD = 1,
        SEQUENCING_DI = 2,
        SEQUENCING_COMMS = 3,

        /* O2 trim options */
        O2_DISABLE = 0,
        O2_CONTROL = 1,
        O2_MONITOR = 2,

        /* O2 trim options #2 */
        AIR_TRIM = 0,
        FUEL_TRIM = 1,
        DEFAULT_TRIM = 0,
        MANUAL_TRIM = 1,

        O2_PROBE_WARNING = 0,    /* Trim Lockout Options */
        O2_PROBE_LOCKOUT = 1,

        ALARM_UNUSED = 0,    /*  ALARM AND WARNING LOGIC  */
        WARNING = 1,
        LOCKOUT = 2,

        UNUSED_TYPE = 0,    /* Fuel type with heating value */
        NATURAL_GAS = 1,
        OIL2 = 2,
        OIL6 = 3,
        LPG = 4,
        COKE = 5,
        METHANE = 6,
        PROPANE = 7,

        /// <summary>
        /// Servo outputs 8 to 17 map to servos 1 to 10, so servo n is ANA_OUT_SERVO_1 + n - 1.
        /// </summary>
        ANA_OUT_UNUSED = 0,    /* Analog output ENUMERATIONS  */
        ANA_OUT_CMD_RATE = 1,
        ANA_OUT_SETPOINT = 2,
        ANA_OUT_SENSOR_1 = 3,
        ANA_OUT_SENSOR_2 = 4,
        ANA_OUT_SENSOR_3 = 5,
        ANA_OUT_SENSOR_4 = 6,
        ANA_OUT_SENSOR_5 = 7,
        ANA_OUT_SERVO_1 = 8,
        ANA_OUT_SERVO_2 = 9,
        ANA_OUT_SERVO_3 = 10,
        ANA_OUT_SERVO_4 = 11,
        ANA_OUT_SERVO_5 = 12,
        ANA_OUT_SERVO_6 = 13,
        ANA_OUT_SERVO_7 = 14,
        ANA_OUT_SERVO_8 = 15,
        ANA_OUT_SERVO_9 = 16,
        ANA_OUT_SERVO_10 = 17,
        ANA_OUT_STACK = 18,
        ANA_OUT_O2 = 19,
        ANA_OUT_CO = 20,

        /* VFD Command Type Options */
        COUNTS = 0,    /* (4-20mA) */
        PERCENT_FS = 1,
        ENCODER = 2,

        /* VFD Status Contrl ScreenOptions */
        VFD_AUTO = 0,
        VFD_MANUAL = 1,

        /* low/high tolerance selection */
        LOW_TOLERANCE = 0,
        HIGH_TOLERANCE = 1,

        /* VFD number */
        MAX_VFDS = 2,

        /* PTFI and MTFI Levels */
        PTFI_I5P5 = 0,    /* 5% gas in air to 5% air in gas */
        PTFI_I5P10 = 1,    /* 5% gas in air to 10% air in gas */
        PTFI_I10P10 = 2,    /* 10% gas in air to 10% air in gas */

        MTFI_I0P5 = 0,    /* 0% gas in air to 5% air in gas */
        MTFI_I0P10 = 1,    /* 0% gas in air to 10% air in gas */
        MTFI_I0P15 = 2,    /* 0% gas in air to 15% air in gas */
        MTFI_I3P5 = 3,    /* 3% gas in air to 5% air in gas */
        MTFI_I10P10 = 4,    /* 10% gas in air to 10% air in gas */
        MTFI_I10P15 = 5,    /* 10% gas in air to 15% air in gas */

        FFRT_1SEC = 0,    /* Flame Failure Response Time ENUMERATIONS */
        FFRT_2SEC = 1,
        FFRT_3SEC = 2,
        FFRT_4SEC = 3,

        DIGITAL_IP = 0,    /* Purge Rate Source */
        KEYPAD_PROFILE_1 = 1,
        KEYPAD_PROFILE_2 = 2,
        KEYPAD_PROFILE_3 = 3,
        KEYPAD_PROFILE_4 = 4,

        /*****  Flame Detector Enumerations  *****/
        UV = 0,
        UVSC = 1,

        NARROW = 0,    /* Minimum View Angle Enumerations */
        MEDIUM = 1,
        WIDE = 2,

        /// <summary>
        /// Mirror codes 2 to 16 map to inputs 1 to 15, so input n is UO_MIRROR_INPUT_1 + n - 1.
        /// </summary>
        UO_UNUSED = 0,    /* Digital Output Enumerations */
        UO_ALWAYS_ON = 1,
        UO_MIRROR_INPUT_1 = 2,
        UO_MIRROR_INPUT_2 = 3,
        UO_MIRROR_INPUT_3 = 4,
        UO_MIRROR_INPUT_4 = 5,
        UO_MIRROR_INPUT_5 = 6,
        UO_MIRROR_INPUT_6 = 7,
        UO_MIRROR_INPUT_7 = 8,
        UO_MIRROR_INPUT_8 = 9,
        UO_MIRROR_INPUT_9 = 10,
        UO_MIRROR_INPUT_10 = 11,
        UO_MIRROR_INPUT_11 = 12,
        UO_MIRROR_INPUT_12 = 13,
        UO_MIRROR_INPUT_13 = 14,
        UO_MIRROR_INPUT_14 = 15,
        UO_MIRROR_INPUT_15 = 16,
        UO_FLAME_ON = 17,
        UO_LOCKOUT = 18,
        UO_ON_OFF_STATE = 19,
        UO_LOWFIRE = 20,
        UO_HIGHFIRE = 21,
        UO_MARGINAL_1 = 22,
        UO_MARGINAL_2 = 23,
        UO_MARGINAL_3 = 24,
        UO_MARGINAL_ALL = 25,
        UO_O2_TRIM_LIMIT = 26,
        UO_HIGH_FLUE_TEMP = 27,
        UO_O2_PROBE_LIMITS = 28,
        UO_ALL_LIMITS = 29,

        /* Fuel State Start Sequence */
        FSG_ST_STANDBY = 0,
        FSG_ST_WAIT_FOR_PROFILE = 1,
        FSG_ST_GAS_VALVE_PROVE1 = 2,
        FSG_ST_GAS_VALVE_PROVE2 = 3,
        FSG_ST_GAS_VALVE_PROVE3 = 4,
        FSG_ST_GAS_VALVE_PROVE4 = 5,
        FSG_ST_MOVE_TO_PURGE = 6,
        FSG_ST_PURGE = 7,
        FSG_ST_MOVE_TO_IGNITION = 8,
        FSG_ST_PTFI = 9,
        FSG_ST_PILOT = 10,
        FSG_ST_MTFI = 11,
        FSG_ST_MFEP = 12,
        FSG_ST_MOVE_TO_LOW_FIRE = 13,
        FSG_ST_AUTO = 14,
        FSG_ST_POST_PURGE = 15,
        FSG_ST_LOCKOUT = 16,

        /* Fuel Gas Valve Options */
        TWO_VALVE = 0,
        THREE_VALVE_NO = 1,
        THREE_VALVE_NC = 2,

        /* Gas Valve Proving Time */
        PRE_PURGE_GVP = 0,
        POST_PURGE_GVP = 1
    }

    #region Structures 

    /// <summary>
    /// Digital input structure.
    /// </summary>
    public struct Digital_Input_Struct_Type
    {
        /// <summary>
        /// Holds a digital input function code from the DI_UNUSED..AIRFLOW_NORM_OPEN group.
        /// </summary>
        public byte di_use;             // shows if the di is used

        public byte profiles_assigned;  // shows the profile assigned to it

        public byte action;             // shows the action on the di case
    }

    
    /// <summary>
    /// Sensor Structure Type.
    /// </summary>
    public struct Sensor_Struct_Type
    {
        /// <summary>
        /// Both fields use Constants, whose overlapping values mean the sensor group and unit
        /// system decide how to read them.
        /// </summary>
        public Constants sensor_type;

        public Constants sensor_range;       // gets determined during setup/comissioning
    }



    /// <summary>
    /// Servo Structure Type.
    /// </summary>
    public struct Servo_Struct_Type
    {
        /// <summary>
        /// Bytes, not Constants, so values are cast when compared to servo codes.
        /// </summary>
        public byte servo_name;

        public byte profiles_assigned;       // from 4 profiles

        public byte direction;                    // CW, CCW, CW_CONSTANT, CCW_CONSTANT
    }

    /// <summary>
    /// Setpoint record; cut_in is signed while the other values are unsigned, so it can go below
    /// zero.
    /// </summary>
    public struct Setpoint_Struct_Type
    {
        public byte sensor_used;          /* indicates sensor type */

        public byte limit_type;           /* indicates Absolute or Deviance */

        public byte integral;             /* indicates Integral Reset is ON or OFF */

        public byte derivative;           /* indicates Derivative Boost is ON or OFF */

        public ushort set_point;             /* indicates Setpoint */

        public short cut_in;              /* indicates Cut In */

        public ushort cut_out;               /* indicates Cut Out */

        public ushort mod_range;             /* indicates Modulation Range */

        public ushort high_marginal;         /* indicates High Marginal Alarm */

        public ushort high_limit;            /* indicates High Limit Alarm */
    }
    #endregion
}
