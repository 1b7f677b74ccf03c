// Stands in for the base library PrimeWorks.CommonData that the host program hands in.
using System;

namespace PrimeWorks.CommonData
{
	/// <summary>
	/// The logging function of a channel: how often the channel logs.
	/// </summary>
	public class LoggingFunctionConfig
	{
		private bool m_blnAllowZeroInterval = false;
		private int m_intInterval = 60;


		/// <summary>
		/// Creates the logging function of a channel.
		/// </summary>
		/// <param name="a_objChannelConfig">The channel that logs with this function.</param>
		public LoggingFunctionConfig(ChannelConfig a_objChannelConfig)
		{
		}


		/// <summary>
		/// If the logging interval may be zero.
		/// </summary>
		public bool AllowZeroInterval
		{
			get { return m_blnAllowZeroInterval; }
			set { m_blnAllowZeroInterval = value; }
		}


		/// <summary>
		/// The logging interval in seconds. A negative interval is refused, and so is zero unless
		/// AllowZeroInterval is set.
		/// </summary>
		public int Interval
		{
			get { return m_intInterval; }
			set
			{
				if (value < 0 || (value == 0 && !m_blnAllowZeroInterval))
				{
					throw new ArgumentOutOfRangeException("Interval", value, "The logging interval is out of range.");
				}
				m_intInterval = value;
			}
		}
	}
}
