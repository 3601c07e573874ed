/*
 * Groups compile-time constants in one class: int values and float scale factors of 0.1f, 0.01f or
 * 1.0f, with no methods or state. Callers read the fields directly by name. Every member is const,
 * so its number is copied into each calling assembly when that assembly compiles, and a change
 * here reaches a caller only after the caller is rebuilt. The float constants end in _SCALE and
 * have a different type from the ints, so C# will not let one be used where an int is expected
 * without an explicit cast.
 */
namespace BraleRio.Model.DataBase
{
    public class RegistersAddr
    {
		/// <summary>
		/// These three run 44509, 44510 and 44511. The COM2 set below keeps the same baud, parity
		/// and stop order four higher, at 44513 to 44515.
		/// </summary>
		public const int BAUD_RATE_RS485=					(44509);
		public const int PARITY_RS485=						(44510);
		public const int STOP_BITS_RS485=						(44511);
		/// <summary>
		/// 44517 lies after both three-value groups, not inside either.
		/// </summary>
		public const int VLT_BAUD_RATE_RS485=					(44517);
		public const int AUTOMATIC_EEPROM_WRITE=				(44829);
		public const int BAUD_RATE_RS485_COM2=				(44513);
		public const int PARITY_RS485_COM2=					(44514);
		public const int STOP_BITS_RS485_COM2=				(44515);
		public const int Compressor_Fault_Word_1=				(46314);
		public const int COMPRESSOR_FAULT_WORD_MASK=			(46318);
		public const int SENSOR_FAULT_WORD_MASK=				(46319);
		public const int AI_CCM_5_VOLTS=						(47530);
		/// <summary>
		/// Unlike the ints around it this is a float, and 0.1f has no exact binary value, so a
		/// result such as 253 * 0.1f may differ slightly from 25.3.
		/// </summary>
		public const float DISCHARGE_PRESSURE_KPA_SCALE=		(0.1f);
		public const int CONTROL_MODE_WORD=					(47900);
		public const int EVENT_LOG_RETURN_ENTRY_SUBTYPE=		(47007);
		/// <summary>
		/// Number 1 and number 3 sit two apart, at 47050 and 47052.
		/// </summary>
		public const int LOGGING_SNAPSHOT_DATA_CCM_SOFTWARE_NUMBER_1= (47050);
		public const int LOGGING_SNAPSHOT_DATA_CCM_SOFTWARE_NUMBER_3=	(47052);
		public const int COMPRESSOR_REAL_TIME_CLOCK_MINUTES_SECONDS=	(47511);
		public const int COMPRESSOR_REAL_TIME_CLOCK_DATE=			(47513);
		public const int CCM_MAJOR_VERSION=					(47912);
		public const int CCM_REVISION_TIME=					(47916);
		public const int CCM_SERIAL_NUMBER_4=					(47940);
		/// <summary>
		/// Major, minor and revision take the consecutive values 47925, 47926 and 47927.
		/// </summary>
		public const int CONFIGURATION_PART_NUMBER_MAJOR=		(47925);
		public const int CONFIGURATION_PART_NUMBER_MINOR=		(47926);
		public const int CONFIGURATION_REVISION=				(47927);
		public const int CCM_CPU_LOAD=						(45724);
		public const int CIM_CPU_LOAD=						(45769);

		/// <summary>
		/// The entry and the five option IDs step by 21: 48935, 48956, 48977, 48998, 49019 and
		/// 49040.
		/// </summary>
		public const int VOLTAGE_SELECTION_OPTION_ENTRY=		(48935);
		public const int VOLTAGE_SELECTION_OPTION_1_ID=		(48956);
		public const int VOLTAGE_SELECTION_OPTION_2_ID=		(48977);
		public const int VOLTAGE_SELECTION_OPTION_3_ID=		(48998);
		public const int VOLTAGE_SELECTION_OPTION_4_ID=		(49019);
		public const int VOLTAGE_SELECTION_OPTION_5_ID=		(49040);
		public const int IGV_POSITION=						(48494);
		public const float SUCTION_TEMPERATURE_CELSIUS_SCALE=	(0.1f);	
		public const float SUCTION_PRESSURE_KPA_SCALE=			(0.1f);
		/// <summary>
		/// A 0.01f factor shifts two decimal places, so a raw 1234 times 0.01f gives about 12.34.
		/// </summary>
		public const float AI_250_ISO_M_CCM_DATA_SCALE=			(0.01f);
		/// <summary>
		/// A 1.0f factor leaves a multiplied value as it is, so 230 stays 230.
		/// </summary>
		public const float THREE_PHASE_VOLTAGE_SCALE=			(1.0f);
		public const float THREE_PHASE_CURRENT_AMPS_SCALE=		(1.0f);
		public const float DISCHARGE_TEMPERATURE_CELSIUS_SCALE=	(0.1f);			
		public const float Motor_KW_Low_SCALE=					(0.01f);
		public const float TWENTY_FOUR_VOLT_DC_SCALE=			(0.1f);
		public const float MOTOR_WINDING_1_TEMPERATURE_CELSIUS_SCALE = (0.1f);
		public const float STATOR_COOLING_TEMPERATURE_CELSIUS_SCALE = (0.1f);
		public const float PRESSURE_RATIO_SCALE=				(0.01f);
		public const int Motor_Status_Word=					(49081);
		public const float SUCTION_SUPERHEAT_TEMPERATURE_CELSIUS_SCALE=(0.1f);
		public const float DISCHARGE_SUPERHEAT_TEMPERATURE_CELSIUS_SCALE=(0.1f);
		public const float MOTOR_HEATSINK_TEMPERATURE_SCALE=	(0.1f);
		public const float DC_DC_TEMPERATURE_CELSIUS_SCALE=		(0.1f);
		public const float VFD_EEV_SUCTION_TEMPERATURE_SCALE=	(0.1f);
		public const int VLT_INITIALIZE_IN_AUTO_ON_MODE =		(49135);
		public const int VLT_EXTENDED_STATUS_WORD_LOW=		(49118);
		public const int VLT_FAULT_LOG_ERROR_CODE=			(49126);
		public const float VLT_FAULT_LOG_ERROR_CODE_SCALE=		(1.0f);
		/// <summary>
		/// 47901 directly follows CONTROL_MODE_WORD at 47900.
		/// </summary>
		public const int CLEAR_FAULT_COMMAND =				(47901);
		public const float MOTOR_WINDING_TEMP_SENSOR_FAULT_HIGH_LIMIT_SCALE = (0.1f);
		public const float MOTOR_WINDING_TEMP_SENSOR_FAULT_LOW_LIMIT_SCALE = (0.1f);
		public const float Motor_Winding1_Alarm_Limit_SCALE =	(0.1f);
		public const float LOW_DISCH_SUPERHEAT_FAULT_LIMIT_SCALE =(0.1f);
		public const float INPUT_CURRENT_WARNING_LIMIT_SCALE =	(1.0f);
		public const float DISCHARGE_PRESSURE_WARNING_LIMIT_SCALE =	(0.1f);
		public const float DC_DC_TEMPERATURE_WARNING_LIMIT_SCALE   =	(0.1f);
		public const float MAXIMUM_PRESSURE_RATIO_WARNING_LIMIT_SCALE = (0.01f);
		public const float Motor_Winding1_Fault_Limit_SCALE	 =	(0.1f);
		public const float Suction_Pressure_Fault_Limit_SCALE	 =	(0.1f);
		public const float Discharge_Pressure_Fault_Limit_SCALE	 =	(0.1f);
		public const float Discharge_Temperature_Fault_Limit_SCALE=	(0.1f);
		/// <summary>
		/// Most limit scales are 0.1f, and the pressure-ratio ones are 0.01f. This one and the two
		/// input current limit scales are 1.0f.
		/// </summary>
		public const float SUCTION_SUPERHEAT_FAULT_LIMIT_SCALE =(1.0f);
		public const float INPUT_CURRENT_FAULT_LIMIT_SCALE =	(1.0f);
			            
		public const float STATOR_COOLING_TEMPERATURE_FAULT_LIMIT_SCALE = (0.1f);
		public const float MAXIMUM_PRESSURE_RATIO_FAULT_LIMIT_SCALE = (0.01f);


		public const int COMPRESSOR_FAULT_MASK_3 =			(46567);
		public const int AI_2_5_VREF_CCM_DATA =				(47528);
		public const int AI_CCM_3_3_VOLTS =					(47531);
		public const int AI_CCM_1_1_VOLTS =					(47534);
		public const float TWENTY_FOUR_VDC_LOW_LIMIT_SCALE =	(0.1f);
		public const float TWENTY_FOUR_VDC_HIGH_LIMIT_SCALE =	(0.1f);
		public const float MAINS_VOLTAGE_FAULT_LOW_LIMIT_SCALE =(0.1f);
		/// <summary>
		/// Sensor fault limits come as low and high pairs, and both halves of each pair are 0.1f.
		/// </summary>
		public const float SUCTION_PRESSURE_SENSOR_FAULT_LOW_LIMIT_SCALE =(0.1f);
		public const float SUCTION_PRESSURE_SENSOR_FAULT_HIGH_LIMIT_SCALE =(0.1f);
		public const float SUCTION_TEMP_SENSOR_FAULT_LOW_LIMIT_SCALE =(0.1f);
		public const float SUCTION_TEMP_SENSOR_FAULT_HIGH_LIMIT_SCALE =(0.1f);
		public const float DISCHARGE_PRESSURE_SENSOR_FAULT_LOW_LIMIT_SCALE =(0.1f);
		public const float DISCHARGE_PRESSURE_SENSOR_FAULT_HIGH_LIMIT_SCALE=(0.1f);
		public const float DISCHARGE_TEMP_SENSOR_FAULT_LOW_LIMIT_SCALE =(0.1f);
		public const float DISCHARGE_TEMP_SENSOR_FAULT_HIGH_LIMIT_SCALE =(0.1f);
		public const float VFD_COOLING_SENSOR_FAULT_LOW_LIMIT_SCALE =(0.1f);
		public const float VFD_COOLING_SENSOR_FAULT_HIGH_LIMIT_SCALE =(0.1f);
		public const float STATOR_COOLING_SENSOR_FAULT_LOW_LIMIT_SCALE =(0.1f);
		public const float STATOR_COOLING_SENSOR_FAULT_HIGH_LIMIT_SCALE =(0.1f);
		public const int LOGGING_SNAPSHOT_RESERVED_1 =		(47030);
		public const int LOGGING_SNAPSHOT_RESERVED_2 =		(47172);
		/// <summary>
		/// The collection and snapshot slot indexes are consecutive, at 47042 and 47043.
		/// </summary>
		public const int LOGGING_SNAPSHOT_READ_RETURN_COLLECTION_SLOT_INDEX= (47042);
		public const int LOGGING_SNAPSHOT_READ_RETURN_SNAPSHOT_SLOT_INDEX= (47043);
		/// <summary>
		/// 43000 is the lowest int value in the class; every other int is 44509 or above.
		/// </summary>
		public const int SHAFT_LEVITATION_STATUS =			(43000);
		public const int EEPROM_WRITE_COUNTER_LOW =			(44825);
    }
}
