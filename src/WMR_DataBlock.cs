using System;
using System.Collections;

namespace Valmebex.Logger.XiLog.Wmr.DB
{
	/// <summary>
	/// Class to hold a WMR data block.
	/// </summary>
	public class WMR_DataBlock
	{
		/// <summary>
		/// The end date defaults to the creation time, so an unset block still carries a plausible
		/// date.
		/// </summary>
		private DateTime m_dtEndDate = DateTime.Now;
		private string m_strEndTime = "";
		/// <summary>
		/// The text fields start as empty strings rather than null, so viewers can show them
		/// without null checks.
		/// </summary>
		private string m_strMeterIndex = "";
		private string m_strDailyFlowTotal = "";
		private string m_strMinimumFlow = "";
		private string m_strAbsoluteMinimum = "";
		/// <summary>
		/// The list is created here but the setter accepts any value, so callers can leave
		/// AverageFlows null.
		/// </summary>
		private ArrayList m_arAverageFlows = new ArrayList();

		/// <summary>
		/// Date and time of end of the log interval net day.
		/// </summary>
		public DateTime EndDate
		{
			get { return m_dtEndDate; }
			set { m_dtEndDate = value; }
		}


		/// <summary>
		/// End time of log interval not day.
		/// </summary>
		public string EndTime
		{
			get { return m_strEndTime; }
			set { m_strEndTime = value; }
		}


		/// <summary>
		/// Log reading formatted for viewing.
		/// </summary>
		public string MeterIndex
		{
			get { return m_strMeterIndex; }
			set { m_strMeterIndex = value; }
		}


		/// <summary>
		/// Daily flow total formatted for viewing.
		/// </summary>
		public string DailyFlowTotal
		{
			get { return m_strDailyFlowTotal; }
			set { m_strDailyFlowTotal = value; }
		}


		/// <summary>
		/// The minimum flow rate for the log interval formatted for viewing.
		/// </summary>
		public string MinimumFlow
		{
			get { return m_strMinimumFlow; }
			set { m_strMinimumFlow = value; }
		}


		/// <summary>
		/// The absolute minimum flow rate formatted for viewing.
		/// </summary>
		public string AbsoluteMinimum
		{
			get { return m_strAbsoluteMinimum; }
			set { m_strAbsoluteMinimum = value; }
		}


		/// <summary>
		/// The average flows of the log interval formatted for viewing.
		/// </summary>
		public ArrayList AverageFlows
		{
			get { return m_arAverageFlows; }
			set { m_arAverageFlows = value; }
		}
	}
}
