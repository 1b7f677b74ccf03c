using System;
using System.Resources;
using System.Reflection;

namespace Valmebex.Logger.XiLog.Wmr.DB
{
	/// <summary>
	/// Contains the WMR sensor type strings.
	/// </summary>
	public class WmrSensorType
	{
		#region Variable Declarations
		/// <summary>
		/// This is the same resource base name that MessageFormat uses, so both classes read from
		/// one language table.
		/// </summary>
		private static System.Resources.ResourceManager resourceManager
			= new ResourceManager("WmrLoggerDB.Language", Assembly.GetExecutingAssembly());
		private SensorEnum m_enSensorEnum = SensorEnum.SingleChannel;
		#endregion


		#region Properties
		/// <summary>
		/// Wmr sensor type enumeration.
		/// </summary>
		public SensorEnum enSensor
		{
			get { return m_enSensorEnum; }
		}
                

		/// <summary>
		/// Returns the description of the current status.
		/// </summary>
		public string Description
		{
			get { return ToString(); }
		}

		#endregion


		#region Enumeration
		/// <summary>
		/// List all the possible sensor types of the WMR logger.
		/// </summary>
		public enum SensorEnum
		{
			/// <summary>
			/// XiLog WMR module is not logging, no channels are enabled.
			/// </summary>
			NoLogging = 0,


			/// <summary>
			/// XiLog WMR module is only logging on channel A.
			/// </summary>
			SingleChannel = 1,

			/// <summary>
			/// XiLog WMR module is only logging both channel A and B. 
			/// <para>Channel B is always used, regardless of actual flow direction.</para>
			/// </summary>
			BiDirectional = 2,

			/// <summary>
			/// XiLog WMR module is only logging both channel A and B. Channel B is inactive unless reverse flow is detected in channel A.
			/// </summary>
			Independant = 12,	//	2(bi-directional) + 10(change value).

			/// <summary>
			/// XiLog WMR module is only logging 1 channel, A. Channel is inactive unless reverse flow is detected in channel A.
			/// </summary>
			SingleChannelAlarm = 13	// 1(Single Channel) + 10(change value)
		}
		#endregion


		/// <summary>
		/// Constructor method, sets sensor type.
		/// </summary>
		/// <param name="a_enSensorEnum">Sensor type enumeration.</param>
		public WmrSensorType(SensorEnum a_enSensorEnum)
		{
			m_enSensorEnum = a_enSensorEnum;
		}


		/// <summary>
		/// Creates an array of all the units.
		/// </summary>
		/// <returns>Array of the units.</returns>
		public static WmrSensorType[] GetUnits()
		{
			return new WmrSensorType[] {
										   new WmrSensorType(SensorEnum.NoLogging), 
										   new WmrSensorType(SensorEnum.SingleChannel),
										   new WmrSensorType(SensorEnum.BiDirectional), 
										   new WmrSensorType(SensorEnum.Independant),
										   new WmrSensorType(SensorEnum.SingleChannelAlarm)
									   };
		}

		/// <summary>
		/// Returns the description of the specified SensorEnum type.
		/// </summary>
		/// <param name="a_enSensor">Sensor type to get description of.</param>
		/// <returns>Description of the sensor type.</returns>
		public static string GetDescription(SensorEnum a_enSensor)
		{
			string strDesctiption = "";
			// An undefined sensor value returns the empty string.
			switch (a_enSensor)
			{
				case (SensorEnum.NoLogging):
					strDesctiption = resourceManager.GetString("srNoLogging");
					break;
				case (SensorEnum.SingleChannel):
					strDesctiption = resourceManager.GetString("srSingleChannel");
					break;
				case (SensorEnum.BiDirectional):
					// This resource key contains a hyphen, unlike the enum name, and must match
					// the resource table exactly.
					strDesctiption = resourceManager.GetString("srBi-Directional");
					break;
				case (SensorEnum.Independant):
					strDesctiption = resourceManager.GetString("srIndependant");
					break;
				case (SensorEnum.SingleChannelAlarm):
					strDesctiption = resourceManager.GetString("srSingleChannelAlarm");
					break;
			}

			return strDesctiption;
		}


		/// <summary>
		/// Creates a string describing the sensor type.
		/// </summary>
		/// <returns>String describing the sensor type.</returns>
		public override string ToString()
		{
			return GetDescription(m_enSensorEnum);
		}
	}
}
