using System;
using System.Resources;

using PrimeWorks.CommonData;			//  DataType class.

namespace Valmebex.Logger.XiLog.Wmr.DB
{
	/// <summary>
	/// Helper calculation methods for the FCAL, PIR and FRM factors.
	/// </summary>
	public class XiLogWmrCalculations
	{

		#region Congifuration Calculation Methods

		/// <summary>
		/// Calculates the value of the FCAL factor from the specified FRM value. 
		/// </summary>
		/// <param name="a_fltFRM">FRM factor.</param>
		/// <param name="a_enConvertFromDataUnits">Data units from which the FRM factor values are expressed.</param>
		/// <returns>Value of the FCAL factor.</returns>
		public static double GetFCal(float a_fltFRM, DataUnitsEnum a_enConvertFromDataUnits)
		{
			// Microseconds is rejected, like a zero FRM, and both give a neutral factor of 1
			// rather than a conversion or a later divide by zero.
			if (a_enConvertFromDataUnits == DataUnitsEnum.Microseconds || a_fltFRM == 0)
			{   // Value not valid.
				return 1;
			}
			// FCAL is the FRM value converted into seconds, so it is always expressed in seconds
			// whatever units the caller used.
			return DataUnitsType.ConvertUnits(a_fltFRM, a_enConvertFromDataUnits, DataUnitsEnum.Seconds);
		}


		/// <summary>
		/// Determines if flashfire is enabled.
		/// </summary>
		/// <param name="a_enWmrSensor">Sensor type of the WMR logger.</param>
		/// <param name="a_intFlashFireA">Flashfire state of channel A.</param>
		/// <param name="a_intFlashFireB">Flashfire state of channel B.</param>
		/// <returns>Flashfire state.</returns>
		/// <remarks>
		/// If the sensor type has 1 active channel, only that channels flashfire value is checked. 
		/// If the sensor type has needs 2 channels to be active, both channels flashfire values are checked
		/// and both channels must be active.
		/// </remarks>
		public static bool GetFlashFire(WmrSensorType.SensorEnum a_enWmrSensor, int a_intFlashFireA, int a_intFlashFireB)
		{
			bool blnFlashFire = false;
			// Convert.ToBoolean treats any nonzero state as true, so a stored 2 counts as enabled
			// just like 1.
			bool blnChannelAFlashFireState = Convert.ToBoolean(a_intFlashFireA);
			bool blnChannelBFlashFireState = Convert.ToBoolean(a_intFlashFireB);

			// A sensor value outside these cases falls through and leaves flashfire reported as
			// false.
			switch (a_enWmrSensor)
			{
				// With no logging, channel A's stored state is still reported, so the result can
				// be true even though no channel is active.
				case WmrSensorType.SensorEnum.NoLogging:			// No channels are active.
				case WmrSensorType.SensorEnum.SingleChannel:		// Only channel A is active.
				case WmrSensorType.SensorEnum.SingleChannelAlarm:
					blnFlashFire = blnChannelAFlashFireState;
					break;
				case WmrSensorType.SensorEnum.BiDirectional:		// Both channels A and B are active.
				case WmrSensorType.SensorEnum.Independant:
					// Both channels must be enabled for two-channel sensors; one disabled channel
					// makes the whole state false.
					blnFlashFire = blnChannelAFlashFireState & blnChannelBFlashFireState;
					break;
			}

			return blnFlashFire;
		}


		/// <summary>
		/// Sets the flashfire to the specified value.
		/// </summary>
		/// <param name="a_WmrConfig">WMR logger to update.</param>
		/// <param name="a_blnFlashfire">Flashfire value to update.</param>
		/// <remarks>
		/// If the sensor type has 1 active channel, only that channels flashfire value is updated and the other is set to false.
		/// If the sensor type has needs 2 channels to be active, both channels flashfire value are updated.
		/// </remarks>
		public static void SetFlashFire(ref XiLogWMRLoggerConfig a_WmrConfig, bool a_blnFlashfire)
		{
			// A null config is ignored silently, and because the parameter is by ref the caller's
			// reference is never replaced.
			if (a_WmrConfig != null)
			{
				// NoLogging and any unlisted sensor value leave both channels unchanged, so
				// existing flashfire states survive.
				switch ((WmrSensorType.SensorEnum)a_WmrConfig.SensorType)
				{
					// The casts assume Channels holds at least two XiLogWMRChannelConfig entries,
					// with channel A at index 0.
					case WmrSensorType.SensorEnum.SingleChannel:		// Only channel A is active.
					case WmrSensorType.SensorEnum.SingleChannelAlarm:
						((XiLogWMRChannelConfig)a_WmrConfig.Channels[0]).FlashFire = Convert.ToInt32(a_blnFlashfire);
						((XiLogWMRChannelConfig)a_WmrConfig.Channels[1]).FlashFire = Convert.ToInt32(false);
						break;
					// Two-channel sensors get the same value on both channels, which keeps
					// GetFlashFire's AND test in agreement with what was set.
					case WmrSensorType.SensorEnum.BiDirectional:		// Both channels A and B are active.
					case WmrSensorType.SensorEnum.Independant:
						((XiLogWMRChannelConfig)a_WmrConfig.Channels[0]).FlashFire = Convert.ToInt32(a_blnFlashfire);
						((XiLogWMRChannelConfig)a_WmrConfig.Channels[1]).FlashFire = Convert.ToInt32(a_blnFlashfire);
						break;
				}
			}
		}


		/// <summary>
		/// Calculates the PIR value based on the DataUnits and FCAL value.
		/// </summary>
		/// <param name="a_enDataUnits">Data units the units are expressed in.</param>
		/// <param name="a_fltFCAL">FCAL factor.</param>
		/// <returns>Matching PIR factor.</returns>
		/// <remarks>Calculation:
		///		If data units is MPP, then PIR is 1000 / FCAL, otherwise is 1 / FCAL.
		///	</remarks>
		public static double CalculatePIRvalue(DataUnitsEnum a_enDataUnits, float a_fltFCAL)
		{
			// Units other than the two pulse units keep the numerator of 1, the same as
			// millimetres per pulse.
			double dblPIR = 1;
			switch (a_enDataUnits)
			{
				case (DataUnitsEnum.MillsPerPulse):
					dblPIR = 1000;
					break;
				case (DataUnitsEnum.MillimetrePerPulse):
					dblPIR = 1;
					break;
			}
			// For example, MillsPerPulse with FCAL 4 gives 1000 / 4 = 250. A zero FCAL yields
			// infinity rather than an exception because the division is floating point.
			return dblPIR / a_fltFCAL;
		}


		/// <summary>
		/// Calculates the FRM value based on the DataUnits and FCAL value.
		/// </summary>
		/// <param name="a_enDataUnits">Data units to express the FCAL factor in.</param>
		/// <param name="a_dblFCAL">FCAL factor to convert.</param>
		/// <returns>Value of the FRM factor in the specified DataUnits.</returns>
		public static float CalculateFRMvalue(DataUnitsEnum a_enDataUnits, double a_dblFCAL)
		{
			// This reverses GetFCal, converting from seconds back into the caller's units, and
			// narrowing to float can lose precision.
			return Convert.ToSingle(DataUnitsType.ConvertUnits(a_dblFCAL, DataUnitsEnum.Seconds, a_enDataUnits));
		}


		#endregion

	}
}
