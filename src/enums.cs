using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace DrasaNex
{
    public enum fout_config_t
    {
        FOUT_CH1_IN,
        FOUT_CH2_IN,
        FOUT_CH_BOTH,
        FOUT_CH_QUADRATURE_DIRECTION,
    };

    public enum fout_mode_t
    {
        FOUT_PUSH_PULL,
        FOUT_OPEN_COLLECTOR,
        FOUT_OPEN_DRAIN,
    };

    public enum filter_sensitivity
    {
        OFF,
        LOW,
        MEDIUM,
        HIGH
    };

    public enum volume_base
    {
        PULSES,
        OZ,
        GALLONS,
        BBL,
        CC,
        CUBIC_METERS,
        ML,
        LITERS,
    };

    public enum time_base
    {
        SECONDS,
        MINUTES,
        HOURS,
        DAYS,
    };

    public enum output_scale
    {
        /// <summary>
        /// Members carry implicit values 0 to 4 in this order; inserting one shifts every later
        /// value.
        /// </summary>
        VOLTS_0_5,
        VOLTS_1_5,
        VOLTS_0_10,
        VOLTS_2_10,
        MAMPS_4_20,
    };

    public enum cerberus_Variant_t
    {
        /// <summary>
        /// Values are the numeric codes stored at the variant address, so they must stay fixed.
        /// </summary>
        CERBERUS_SINGLEOUT_NO_MODUBS = 0,
        CERBERUS_SINGLEOUT_W_MODUBS = 1,
        CERBERUS_DUALOUT_NO_MODUBS = 2,
        CERBERUS_DUALOUT_W_MODUBS = 3,
        CERBERUS_SINGLE_BOARD_SINGLE_IN = 4,
        CERBERUS_SINGLE_BOARD_DUAL_IN = 5,
        /// <summary>
        /// 0xFFFF is a value outside the numbered variants 0 to 5.
        /// </summary>
        CERBERUS_GENERAL = 0xFFFF,
    }

    public enum RT50_Variant_t
    {
        RT50_BATTERY = 0,
        RT50_DC = 1,
        RT50_LOOP = 2,
    }

    public enum SerialCommand
    {
        /// <summary>
        /// NONE is 0, so a default-initialised SerialCommand means no command is selected.
        /// </summary>
        NONE = 0,
        ABORT,
        REBOOT,
        LIST,
        CHECKIN_INTERVAL,
        INFO,
        DISPLAY_VALUES,
        MX_SET,
        MX_GET,
        MX_VERSION,
        FI_SET,
        FI_GET,
        FI_SETLT,
        FI_GETLT,
        FI_FW_LOAD,
    }

    /// <summary>
    /// Cerberus Address Enums for get and set modbus commands
    /// </summary>
    //Make sure the Cerberus_parsefield below is the same as the cerberus_fieldnames_t below
    public enum Cerberus_parsefield
    {
        /// <summary>
        /// Values are register addresses sent to the device, so each number must match the firmware
        /// and must not be renumbered.
        /// </summary>
        PF_FW_VERSION = 0,
        PF_BLUETOOTH_NAME = 1,
        PF_TIMEBASE_RATE_UNITS = 2,
        PF_VOLUMEBASE_RATE_UNITS = 3,
        PF_SERIAL_NUMBER = 4,
        PF_PASSWORD_UNLOCK = 5,
        PF_BOOTLOADER_VERSION = 7,
        /// <summary>
        /// Address 6 has no entry here; gaps in this enum are addresses that must not be filled
        /// with new meanings.
        /// </summary>
        PF_UNUSED_PF_PASSWORD_FACTORY_UNLOCK = 8,
        PF_BT_ENABLED = 9,
        PF_VOLUMEBASE_TOTAL_UNITS = 10,
        PF_MAX_FLOW_RATE_VOLUMEBASE = 11,
        PF_MAX_FLOW_RATE_TIMEBASE = 12,
        /// <summary>
        /// The firmware treats this address as read only, so writing it is not expected to change
        /// the slave ID.
        /// </summary>
        PF_MODBUS_SLAVE_ID = 15,    //Read only field

        /// <summary>
        /// Addresses 20 to 26 carry live measurement and total values rather than configuration.
        /// </summary>
        PF_OUTPUT_FREQ_RAW = 20,
        PF_OUTPUT_FLOW_RATE = 21,
        PF_OUTPUT_FLOW_RATE_USER_UNITS = 22,
        PF_VOLUME_TOTAL = 23,
        PF_VOLUME_GRAND_TOTAL = 24,
        PF_RESET_TOTAL = 25,    //obsolete
        PF_RESET_GRAND_TOTAL = 26,  //obsolete
        PF_INPUT_QUADRATURE_DIRECTION = 30,
        PF_INPUT_SOURCE = 31,
        PF_FOUT1_CONFIG = 32,
        PF_FOUT2_CONFIG = 33,
        PF_FOUT1_OUTPUT_MODE = 34,
        PF_FOUT2_OUTPUT_MODE = 35,

        PF_OUTPUT_VALUE_CHANNEL0 = 40,
        PF_FORCED_OUTPUT_CHANNEL0 = 41,
        PF_CHANNEL0_OUTPUT_TYPE = 42,

        PF_OUTPUT_VALUE_CHANNEL1 = 60,
        PF_FORCED_OUTPUT_CHANNEL1 = 61,
        PF_CHANNEL1_OUTPUT_TYPE = 62,

        /// <summary>
        /// Addresses from 100 carry K-factor, filter and flow-range setup, shared in value with the
        /// RT50 and FIP maps.
        /// </summary>
        PF_LINEARIZATION_TABLE_ENABLED = 100,
        PF_KFACTOR_PULSES_PER_GAL = 101,
        PF_FILTER_SENSITIVITY = 102,
        PF_MAX_FLOW_RATE_VAL = 103,

        PF_SET_DATE_RTC_UPDATE = 106,    //obsolete
        PF_SET_DATE_YEAR = 107,          //obsolete
        PF_SET_DATE_MONTH = 108,         //obsolete
        PF_SET_DATE_DAY = 109,           //obsolete
        PF_SET_TIME_RTC_UPDATE = 110,    //obsolete
        PF_SET_TIME_SECOND = 111,        //obsolete
        PF_SET_TIME_MINUTE = 112,        //obsolete
        PF_SET_TIME_HOUR = 113,          //obsolete

        PF_CONTRACT_TOTAL_ENABLED = 117,
        PF_TIME_CONTRACT_MINUTE = 118,
        PF_TIME_CONTRACT_HOUR = 119,
        PF_CURRENT_DATE_YEAR = 120,
        PF_CURRENT_DATE_MONTH = 121,
        PF_CURRENT_DATE_DAY = 122,
        PF_CURRENT_TIME_SECOND = 123,
        PF_CURRENT_TIME_MINUTE = 124,
        PF_CURRENT_TIME_HOUR = 125,

        PF_CAL_HIGH_READING_CH0 = 140,
        PF_CAL_LOW_READING_CH0 = 141,
        PF_CAL_HIGH_READING_CH1 = 142,
        PF_CAL_LOW_READING_CH1 = 143,

        PF_CAL_ACTIVATE = 144,
        PF_OVERRIDE_CALIBRATION_CONSTANTS = 145,

        PF_BACKLIGHT_ENABLED = 160,  //obsolete
        PF_BACKLIGHT_ALWAYS_ON = 161,  //obsolete
        PF_BACKLIGHT_ON_TIME = 162,  //obsolete

        PF_GATE_TIME = 163,

        //Limit Setup for Cerberus
        //Limit 1
        PF_LIM1_EN = 180,
        PF_LIM1_SOURCE = 181,
        PF_LIM1_THRESHOLD = 182,
        PF_LIM1_TIMEBASE = 183,
        PF_LIM1_VOLUMEBASE = 184,
        PF_LIM1_RATE_PERCENT_BOUND = 185,
        //Limit 2
        PF_LIM2_EN = 190,
        PF_LIM2_SOURCE = 191,
        PF_LIM2_THRESHOLD = 192,
        PF_LIM2_TIMEBASE = 193,
        PF_LIM2_VOLUMEBASE = 194,
        PF_LIM2_RATE_PERCENT_BOUND = 195,

        //***Boot Loader Commands***
        PF_BOOTLOADER_PAGE_NUMBER = 200,
        PF_BOOTLOADER_CRC = 201,
        PF_BOOTLOADER_MEMORY_VERIFY = 202,
        PF_SET_BOOTLOADER_MODE = 203,
        PF_SET_JUMP_TO_APPLICATION = 204,

        //***Cerberus Specific Commands
        PF_CERBERUS_VARIANT = 210,
        PF_RESTART_WITH_BT_UPDATE = 211,
        PF_BT_DEBUG_MODE = 212,
        PF_BT_RUNTIME_EN = 213,
        PF_BT_FACTORY_DISABLE = 214,
        PF_BT_USER_PW = 216,
        PF_BT_MAC_ADDR = 217,
        PF_BT_FW_AWL_VERSION = 218,

        PF_FW_TEST_VERSION = 251,
        PF_DEV_NAME = 252,
        PF_RESET_DEVICE = 253,
        PF_CLEAR_USER_VARIABLES = 254,
        PF_CLEAR_FACTORY_VARIABLES = 255,
    }

    /// <summary>
    /// RT50 Address Enums for get and set modbus commands
    /// </summary>
    //Make sure the RT50_parsefield below is the same as the cerberus_fieldnames_t below
    public enum RT50_parsefield
    {
        /// <summary>
        /// Addresses match Cerberus_parsefield value for value, apart from the variant field at 210
        /// and the gap at 214 and 215.
        /// </summary>
        PF_FW_VERSION = 0,
        PF_BLUETOOTH_NAME = 1,
        PF_TIMEBASE_RATE_UNITS = 2,
        PF_VOLUMEBASE_RATE_UNITS = 3,
        PF_SERIAL_NUMBER = 4,
        PF_PASSWORD_UNLOCK = 5,
        //Address 6 unused
        PF_BOOTLOADER_VERSION = 7,
        PF_UNUSED_PF_PASSWORD_FACTORY_UNLOCK = 8,
        PF_BT_ENABLED = 9,
        PF_VOLUMEBASE_TOTAL_UNITS = 10,
        PF_MAX_FLOW_RATE_VOLUMEBASE = 11,
        PF_MAX_FLOW_RATE_TIMEBASE = 12,
        PF_MODBUS_SLAVE_ID = 15,
        //Addresses 16-19 Used for Bluetooth MAC Address only on 600 board

        PF_OUTPUT_FREQ_RAW = 20,
        PF_OUTPUT_FLOW_RATE = 21,
        PF_OUTPUT_FLOW_RATE_USER_UNITS = 22,
        PF_VOLUME_TOTAL = 23,
        PF_VOLUME_GRAND_TOTAL = 24,
        PF_RESET_TOTAL = 25,    //obsolete
        PF_RESET_GRAND_TOTAL = 26,  //obsolete
        //38-39 are spares

        PF_OUTPUT_VALUE_CHANNEL0 = 40,
        PF_FORCED_OUTPUT_CHANNEL0 = 41,
        PF_CHANNEL0_OUTPUT_TYPE = 42,

        PF_OUTPUT_VALUE_CHANNEL1 = 60,
        PF_FORCED_OUTPUT_CHANNEL1 = 61,
        PF_CHANNEL1_OUTPUT_TYPE = 62,

        PF_LINEARIZATION_TABLE_ENABLED = 100,
        PF_KFACTOR_PULSES_PER_GAL = 101,
        PF_FILTER_SENSITIVITY = 102,
        PF_MAX_FLOW_RATE_VAL = 103,

        PF_SET_DATE_RTC_UPDATE = 106,    //obsolete
        PF_SET_DATE_YEAR = 107,          //obsolete
        PF_SET_DATE_MONTH = 108,         //obsolete
        PF_SET_DATE_DAY = 109,           //obsolete
        PF_SET_TIME_RTC_UPDATE = 110,    //obsolete
        PF_SET_TIME_SECOND = 111,        //obsolete
        PF_SET_TIME_MINUTE = 112,        //obsolete
        PF_SET_TIME_HOUR = 113,          //obsolete

        PF_CONTRACT_TOTAL_ENABLED = 117,
        PF_TIME_CONTRACT_MINUTE = 118,
        PF_TIME_CONTRACT_HOUR = 119,
        PF_CURRENT_DATE_YEAR = 120,
        PF_CURRENT_DATE_MONTH = 121,
        PF_CURRENT_DATE_DAY = 122,
        PF_CURRENT_TIME_SECOND = 123,
        PF_CURRENT_TIME_MINUTE = 124,
        PF_CURRENT_TIME_HOUR = 125,

        PF_CAL_HIGH_READING_CH0 = 140,
        PF_CAL_LOW_READING_CH0 = 141,
        PF_CAL_HIGH_READING_CH1 = 142,
        PF_CAL_LOW_READING_CH1 = 143,

        PF_CAL_ACTIVATE = 144,
        PF_OVERRIDE_CALIBRATION_CONSTANTS = 145,

        PF_BACKLIGHT_ENABLED = 160,  //obsolete
        PF_BACKLIGHT_ALWAYS_ON = 161,  //obsolete
        PF_BACKLIGHT_ON_TIME = 162,  //obsolete

        PF_GATE_TIME = 163,

        //Limit Setup for RT50
        //Limit 1
        PF_LIM1_EN = 180,
        PF_LIM1_SOURCE = 181,
        PF_LIM1_THRESHOLD = 182,
        PF_LIM1_TIMEBASE = 183,
        PF_LIM1_VOLUMEBASE = 184,
        PF_LIM1_RATE_PERCENT_BOUND = 185,
        //Limit 2
        PF_LIM2_EN = 190,
        PF_LIM2_SOURCE = 191,
        PF_LIM2_THRESHOLD = 192,
        PF_LIM2_TIMEBASE = 193,
        PF_LIM2_VOLUMEBASE = 194,
        PF_LIM2_RATE_PERCENT_BOUND = 195,

        //***Boot Loader Commands***
        PF_BOOTLOADER_PAGE_NUMBER = 200,
        PF_BOOTLOADER_CRC = 201,
        PF_BOOTLOADER_MEMORY_VERIFY = 202,
        PF_SET_BOOTLOADER_MODE = 203,
        PF_SET_JUMP_TO_APPLICATION = 204,

        //***Cerberus Specific Commands
        PF_RT50_VARIANT = 210,
        PF_RESTART_WITH_BT_UPDATE = 211,
        PF_BT_DEBUG_MODE = 212,
        PF_BT_RUNTIME_EN = 213,
        //Address 214 and 215 unused    PF_BT_FACTORY_DISABLE not needed for RT50
        PF_BT_USER_PW = 216,
        PF_BT_MAC_ADDR = 217,
        PF_BT_FW_AWL_VERSION = 218,

        PF_FW_TEST_VERSION = 251,
        PF_DEV_NAME = 252,
        PF_RESET_DEVICE = 253,
        PF_CLEAR_USER_VARIABLES = 254,
        PF_CLEAR_FACTORY_VARIABLES = 255,
    }

    /// <summary>
    /// FIP Address Enums for get and set modbus commands
    /// </summary>
    //These match FIP_fieldnames_t
    public enum FIP_parsefield
    {
        /// <summary>
        /// FIP uses the same address space but a different set of fields, so a name shared with
        /// another map need not mean the same data here.
        /// </summary>
        PF_FW_VERSION = 0,
        PF_BLUETOOTH_NAME = 1,
        PF_TIMEBASE_UNITS = 2,
        PF_VOLUMEBASE_UNITS = 3,
        PF_SERIAL_NUMBER = 4,
        PF_PASSWORD_UNLOCK = 5,
        /// <summary>
        /// Address 6 is used by FIP, while the Cerberus and RT50 maps leave it empty.
        /// </summary>
        PF_SAVE_BT = 6,//These are different from their non FIP counterparts
        PF_MAX_FLOW_RATE_VOLUMEBASE = 11,
        PF_MAX_FLOW_RATE_TIMEBASE = 12,//These are different from their non FIP counterparts
        PF_OUTPUT_FREQ_RAW = 20,
        PF_OUTPUT_FLOW_RATE = 21,
        PF_OUTPUT_FLOW_RATE_USER_UNITS = 22,    //They use this - HOlding Read Register is what would have been used for this data
        PF_OUTPUT_VALUE_CHANNEL0 = 40,  //Channel 1 - FOUT
        PF_FORCED_OUTPUT_CHANNEL0 = 41, //Channel 1 - FOUT   //Holding write register does not provide this field.
        PF_CHANNEL0_OUTPUT_TYPE = 42,   //Channel 1 - FOUT   //This one is input only they do not provide it.

        PF_OUTPUT_VALUE_CHANNEL1 = 60,  //Channel 2 - MA - units mA 4-20 or MaX out 
        PF_FORCED_OUTPUT_CHANNEL1 = 61, //Channel 2 - MA     //Holding write register does not provide this field.
        PF_CHANNEL1_OUTPUT_TYPE = 62,   //Channel 2 - MA     //This one is input only they do not provide it.
        PF_LINEARIZATION_TABLE_ENABLED = 100,
        /// <summary>
        /// Named PF_KFACTOR here but at the same address 101 as PF_KFACTOR_PULSES_PER_GAL in the
        /// other maps.
        /// </summary>
        PF_KFACTOR = 101,   //Holding Read Register Provides this Holding register reads from cerberus set file variables 
        PF_FILTER_SENSITIVITY = 102,
        PF_MAX_FLOW_RATE_VAL = 103,
        PF_GET_BCD_SWITCHES = 104,
        PF_MAX_FLOW_RATE_FLOWRATE_UNITS = 105,

        PF_CAL_HIGH_READING_CH0 = 140,  //FOUT calibs
        PF_CAL_LOW_READING_CH0 = 141,
        PF_CAL_HIGH_READING_CH1 = 142,  //Maxout
        PF_CAL_LOW_READING_CH1 = 143,
        PF_CAL_ACTIVATE = 144,
        PF_OVERRIDE_CALIBRATION_CONSTANTS = 145,    //AD4681 Constants x990 = Maxout/AD5215 Constants

        //***Boot Loader Commands***
        PF_BOOTLOADER_PAGE_NUMBER = 200,
        PF_BOOTLOADER_CRC = 201,
        PF_BOOTLOADER_MEMORY_VERIFY = 202,
        PF_SET_BOOTLOADER_MODE = 203,
        PF_SET_JUMP_TO_APPLICATION = 204,

        //***Cerberus Specific Commands
        PF_BT_FACTORY_DISABLE = 214,
        PF_RESET_DEVICE = 253,
        /// <summary>
        /// Address 255 here, whereas the Cerberus and RT50 maps put PF_CLEAR_USER_VARIABLES at 254
        /// and give 255 to clearing factory variables.
        /// </summary>
        PF_CLEAR_USER_VARIABLES = 255
    }

    /// <summary>
    /// MX9000 Address Enums for get and set modbus commands
    /// </summary>
    public enum MX9000GetAddress
		{
			/// <summary>
			/// Read addresses; the values with a 2 suffix address the second channel's copy of a
			/// value.
			/// </summary>
			SerialNumber = 1,
			ModelNumber = 2,
			OptionBoardNumber = 3,
			AnalogActive = 4,
			RateVal = 11,
			RateVal2 = 12,
			TotalVal = 13,
			TotalVal2 = 14,
			GrandTotalVal = 15,
			GrandTotalVal2 = 16,
			KFactor = 17,
			KFactor2 = 18,
			GateTime_Rate = 21,
			GateTime2_Rate2 = 22,
			RatioAB = 23,
			RatioBA = 24,
			GateTime_AnalogOutput = 25,
			RateUnitsSelectedString = 26,
			RateUnitsSelectedString2 = 27,
			TimeUnitsSelectedString = 28,
			TimeUnitsSelectedString2 = 29,
			TotalUnitsSelectedString = 30,
			TotalUnitsSelectedString2 = 31,
			ActivateQuadratureTF = 33,
			DecimalPlaces = 34,
			ScreenColor = 35,
			WarningColor = 36,
			AlarmColor = 37,
			CustomRateUnitValue = 38,
			Limit1Type = 50,
			Limit1FrequencyOutputMainType = 51,
			Limit1RateValue = 52,
			Limit1Margin = 53,
			Limit1TotalValue = 54,
			Limit1GrandTotalValue = 55,
			Limit1CycleVolumeTypeOutput = 56,
			Limit2Type = 57,
			Limit2FrequencyOutputMainType = 58,
			Limit2RateValue = 59,
			Limit2Margin = 60,
			Limit2TotalValue = 61,
			Limit2GrandTotalValue = 62,
			Limit2CycleVolumeTypeOutput = 63,
			TargetNumber = 64,
			IdealAB = 65,
			WarningAB = 66,
			AlarmAB = 67,
			IdealBA = 68,
			WarningBA = 69,
			AlarmBA = 70,
			AnalogOutPutMode = 101,
			FixedMaOutput = 102,
			MinFlowRate = 103,
			MinFlowrateMaOutput = 104,
			MaxFlowRate = 105,
			MaxFlowrateMaOutput = 106,
			MinFlowRate2 = 107,
			MinFlowrateMaOutput2 = 108,
			MaxFlowRate2 = 109,
			MaxFlowrateMaOutput2 = 110,
			TotalMilliAmps = 111,
			MaxTotal_AnalogTotal = 112,
			MaxTotalMa_AnalogTotal = 113,
			TotalMilliAmps2 = 114,
			MaxTotal_AnalogTotal2 = 115,
			MaxTotalMa_AnalogTotal2 = 116,
			GrandTotalMilliAmps = 117,
			MaxTotal_AnalogGrandTotal = 118,
			MaxTotalMa_AnalogGrandTotal = 119,
			GrandTotalMilliAmps2 = 120,
			MaxTotal_AnalogGrandTotal2 = 121,
			MaxTotalMa_AnalogGrandTotal2 = 122,
			MinRatio = 123,
			MinRatioABMaOutput = 124,
			MaxRatio = 125,
			MaxRatioABMaOutput = 126,
			MinRatio2 = 127,
			MinRatioBAMaOutput = 128,
			MaxRatio2 = 129,
			MaxRatioBAMaOutput = 130,
			LinearizerActive = 160,
			USBTableIndex = 161,
			USBFrequency = 162,
			USBkFactor = 163,
			USBClearTableAfterIndex = 164,
			USBClearTable = 165,
		}

		/// <summary>
		/// Write addresses, mostly equal in value to MX9000GetAddress; rate, total and grand-total
		/// values have no write address, and USBTableSize at 166 exists only for writing.
		/// </summary>
		public enum MX9000SetAddress
		{
			SerialNumber = 1,
			ModelNumber = 2,
			OptionBoardNumber = 3,
			AnalogActive = 4,
			/// <summary>
			/// Shares address 17 with KFactor in MX9000GetAddress despite the different name.
			/// </summary>
			kFactorRate = 17,
			kFactorRate2 = 18,
			GateTime_Rate = 21,
			GateTime2_Rate2 = 22,
			RateUnitsSelectedString = 26,
			RateUnitsSelectedString2 = 27,
			TimeUnitsSelectedString = 28,
			TimeUnitsSelectedString2 = 29,
			TotalUnitsSelectedString = 30,
			TotalUnitsSelectedString2 = 31,
			ActivateQuadrature = 33,
			DecimalPlaces = 34,
			ScreenColor = 35,
			WarningColor = 36,
			AlarmColor = 37,
			CustomRateUnitValue = 38,
			Limit1Type = 50,
			Limit1FrequencyOutputMainType = 51,
			Limit1RateValue = 52,
			Limit1Margin = 53,
			Limit1TotalValue = 54,
			Limit1GrandTotalValue = 55,
			Limit1CycleVolumeTypeOutput = 56,
			Limit2Type = 57,
			Limit2FrequencyOutputMainType = 58,
			Limit2RateValue = 59,
			Limit2Margin = 60,
			Limit2TotalValue = 61,
			Limit2GrandTotalValue = 62,
			Limit2CycleVolumeTypeOutput = 63,
			TargetNumber = 64,
			IdealAB = 65,
			WarningAB = 66,
			AlarmAB = 67,
			IdealBA = 68,
			WarningBA = 69,
			AlarmBA = 70,
			AnalogOutPutMode = 101,
			FixedMaOutput = 102,
			MinFlowRate = 103,
			MinFlowrateMaOutput = 104,
			MaxFlowRate = 105,
			MaxFlowrateMaOutput = 106,
			MinFlowRate2 = 107,
			MinFlowrateMaOutput2 = 108,
			MaxFlowRate2 = 109,
			MaxFlowrateMaOutput2 = 110,
			TotalMilliAmps = 111,
			MaxTotal_AnalogTotal = 112,
			MaxTotalMa_AnalogTotal = 113,
			TotalMilliAmps2 = 114,
			MaxTotal_AnalogTotal2 = 115,
			MaxTotalMa_AnalogTotal2 = 116,
			GrandTotalMilliAmps = 117,
			MaxTotal_AnalogGrandTotal = 118,
			MaxTotalMa_AnalogGrandTotal = 119,
			GrandTotalMilliAmps2 = 120,
			MaxTotal_AnalogGrandTotal2 = 121,
			MaxTotalMa_AnalogGrandTotal2 = 122,
			MinRatio = 123,
			MinRatioABMaOutput = 124,
			MaxRatio = 125,
			MaxRatioABMaOutput = 126,
			MinRatio2 = 127,
			MinRatioBAMaOutput = 128,
			MaxRatio2 = 129,
			MaxRatioBAMaOutput = 130,
			LinearizerActive = 160,
			USBTableIndex = 161,
			USBFrequency = 162,
			USBkFactor = 163,
			USBClearTableAfterIndex = 164,
			USBClearTable = 165,
			USBTableSize = 166,
		}

		/// <summary>
		/// Sequential from zero with MAX last, so MAX equals the count of polled values and can
		/// size an array indexed by this enum.
		/// </summary>
		public enum MX9000PollingValueNames
		{
			RateA,
			RateB,
			TotalA,
			TotalB,
			GrandTotalA,
			GrandTotalB,
			KFactorA,
			KFactorB,
			GateTimeA,
			GateTimeB,
			RateUnitsA,
			RateUnitsB,
			TimeBaseA,
			TimeBaseB,
			TotalUnitsA,
			TotalUnitsB,
            LCDColor,
			Limit1Color,
			Limit2Color,
			Limit1Status,
			Limit2Status,
			DecimalPlaces,
			SerialNumber,
			MAX
		}

		/// <summary>
		/// Field order and types mirror the Win32 FLASHWINDOWINFO layout for interop, so they must
		/// not be reordered.
		/// </summary>
		public struct FLASHWINDOWINFO
		{
			/// <summary>
			/// Must be set to the marshalled size of this structure before the structure is passed
			/// to Win32.
			/// </summary>
			public UInt32 cbSize; //!< The size of the structure in bytes.
			public IntPtr hwnd; //!< A Handle to the Window to be Flashed. The window can be either opened or minimized.
			public UInt32 dwFlags; //!< The Flash Status.
			public UInt32 uCount; //!< The number of times to Flash the window.
			public UInt32 dwTimeout; //!< The rate at which the Window is to be flashed, in milliseconds. If Zero, the function uses the default cursor blink rate.
		}

		/// <summary>
		/// An interface that, when implemented, guarantees synchronous serial communication.
		/// </summary>
		public interface IHaveSerialPort
		{
			/// <summary>
			/// Returns the SerialCommand used in a subsequent SendCommand().
			/// </summary>
			/// <returns>SerialCommand used in SendCommand().</returns>
			SerialCommand GetCurrentSerialCommand();

			/// <summary>
			/// Sets the SerialCommand used in a subsequent SendCommand().
			/// </summary>
			/// <param name="cmd">SerialCommand to be used in a subsequent SendCommand().</param>
			void SetCurrentSerialCommand(SerialCommand cmd);

			/// <summary>
			/// Sends the specified string.
			/// </summary>
			/// <param name="s">String to send.</param>
			void SendString(string s);

			/// <summary>
			/// Sends the specified bytes.
			/// </summary>
			/// <param name="data">Array of bytes to send.</param>
			void SendData(byte[] data);

			/// <summary>
			/// Very low overhead synchronous command communication.
			/// </summary>
			/// <param name="cmd">Serial command.</param>
			/// <param name="cmdstring">Command parameters.</param>
			/// <param name="timeout">Time in milliseconds to wait for a response.</param>
			/// <returns></returns>
			bool SendCommand(SerialCommand cmd, String cmdstring, int timeout);
		}

}
