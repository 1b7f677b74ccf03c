// Stands in for the base library PrimeWorks.CommonData that the host program hands in.
using System;

namespace PrimeWorks.CommonData
{
	/// <summary>
	/// The units a logged value or a calibration factor is expressed in.
	/// </summary>
	public enum DataUnitsEnum
	{
		/// <summary>
		/// Seconds.
		/// </summary>
		Seconds = 0,

		/// <summary>
		/// Microseconds.
		/// </summary>
		Microseconds = 1,

		/// <summary>
		/// Millilitres per pulse.
		/// </summary>
		MillsPerPulse = 2,

		/// <summary>
		/// Millimetres per pulse.
		/// </summary>
		MillimetrePerPulse = 3
	}


	/// <summary>
	/// Describes the data units and converts between them.
	/// </summary>
	public class DataUnitsType
	{
		/// <summary>
		/// Microseconds in one second.
		/// </summary>
		private const double MICROSECONDS_PER_SECOND = 1000000;


		/// <summary>
		/// Returns the description of the specified DataUnitsEnum type.
		/// </summary>
		/// <param name="a_enDataUnits">Data units to describe.</param>
		/// <param name="a_blnLongDescription">If a longer version of the description should be returned.</param>
		/// <returns>Description of the data units, or "" for an undefined value.</returns>
		public static string GetDescription(DataUnitsEnum a_enDataUnits, bool a_blnLongDescription)
		{
			string strDescription = "";
			switch (a_enDataUnits)
			{
				case (DataUnitsEnum.Seconds):
					strDescription = a_blnLongDescription ? "Seconds" : "s";
					break;
				case (DataUnitsEnum.Microseconds):
					strDescription = a_blnLongDescription ? "Microseconds" : "µs";
					break;
				case (DataUnitsEnum.MillsPerPulse):
					strDescription = a_blnLongDescription ? "Millilitres per pulse" : "ml/p";
					break;
				case (DataUnitsEnum.MillimetrePerPulse):
					strDescription = a_blnLongDescription ? "Millimetres per pulse" : "mm/p";
					break;
			}

			return strDescription;
		}


		/// <summary>
		/// Converts a value between two time units.
		/// </summary>
		/// <param name="a_dblValue">Value to convert.</param>
		/// <param name="a_enFromDataUnits">Units the value is expressed in.</param>
		/// <param name="a_enToDataUnits">Units to express the value in.</param>
		/// <returns>The converted value, or the value unchanged for the same units or units that are not both times.</returns>
		public static double ConvertUnits(double a_dblValue, DataUnitsEnum a_enFromDataUnits, DataUnitsEnum a_enToDataUnits)
		{
			if (a_enFromDataUnits == DataUnitsEnum.Seconds && a_enToDataUnits == DataUnitsEnum.Microseconds)
			{
				return a_dblValue * MICROSECONDS_PER_SECOND;
			}
			if (a_enFromDataUnits == DataUnitsEnum.Microseconds && a_enToDataUnits == DataUnitsEnum.Seconds)
			{
				return a_dblValue / MICROSECONDS_PER_SECOND;
			}
			return a_dblValue;
		}
	}
}
