using System;

namespace Valmebex.Logger.XiLog.Wmr.DB
{
	/// <summary>
	/// Helper class that checks which properties have been updated and need to be uploaded.
	/// </summary>
	public class XiLogWmrPropertyChecker
	{
		/// <summary>
		/// Adjusts the state of the chnnel to be 'Uploaded' if any of the updated module properties are stored in the module or channel defaults configuration table.
		/// </summary>
		/// <param name="a_arModProperties">Modified module properties.</param>
		/// <param name="a_arChannelA">Modified channel A properties.</param>
		/// <param name="a_arChannelB">Modified channel B properties.</param>
		/// <returns>True if any the module of channel defaults properties have been modified, otherwise false.</returns>
		public static bool SendChannelConfigurationDigital(string[] a_arModProperties, string[] a_arChannelA, string[] a_arChannelB)
		{
			// Check module properties.
			if (a_arModProperties != null)
			{
				// A null entry in the array throws when ToLower is called on it.
				foreach (string item in a_arModProperties)
				{
					// Names are matched without regard to case, and the first relevant name
					// returns true at once without checking the rest.
					switch (item.ToLower())
					{
						case "sensortype":
						case "smsreportflag":
						case "flowtotalunits":
						case "flowrateunits":
						case "reporttype":
						case "minflowratewindow":
							return true;
					}
				}
			}

			// Check Channel A properties.
			if (a_arChannelA != null && a_arChannelA.Length > 0)
			{
				foreach (string item in a_arChannelA)
				{
					switch (item.ToLower())
					{
						// Channels A and B trigger on the same three names, so a flashfire, PIR or
						// FRM change on either channel means the channel configuration must be
						// sent.
						case "flashfire":
						case "pir":
						case "frm":
							return true;
					}
				}
			}

			// Check Channel B properties.
			if (a_arChannelB != null && a_arChannelB.Length > 0)
			{
				foreach (string item in a_arChannelB)
				{
					switch (item.ToLower())
					{
						case "flashfire":
						case "pir":
						case "frm":
							return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Sets the state of the message transmit times to be uploaded.
		/// </summary>
		/// <param name="a_arModProperties">Array of properties that have been modified.</param>
		/// <returns>True if any of the properties required refresh, otherwise false.</returns>
		public static bool SendMessageTransmitTime(string[] a_arModProperties)
		{
			// Check Module properties.
			foreach (string item in a_arModProperties)
			{
				switch (item.ToLower())
				{
					case "messagetransmittime":
					case "period":
					case "day":
						return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Sets the state of the message receive times to be uploaded.
		/// </summary>
		/// <param name="a_arModProperties">Array of properties that have been modified.</param>
		/// <returns>True if any of the properties required refresh, otherwise false.</returns>
		public static bool SendMessageReceiveTime(string[] a_arModProperties)
		{
			// Check Module properties.
			foreach (string item in a_arModProperties)
			{
				// Either enabling receipt or changing the receive time means the receive times
				// must be sent.
				switch (item.ToLower())
				{
					case "enablesmsreceipt":
					case "messagereceivetime":
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Sets the state of the event triggers to be uploaded.
		/// </summary>
		/// <param name="a_arModProperties">Array of module properties that have been modified.</param>
		/// <returns>If the event triggers have been modified, otherwise false.</returns>
		public static bool SendEventTriggerDigital(string[] a_arModProperties)
		{
			// Both the alarm enable flags and the alarm levels for channels A and B trigger an
			// upload of the event triggers.
			foreach (string item in a_arModProperties)
			{
				switch (item.ToLower())
				{
					case "enablehighalarma":
					case "enablelowalarma":
					case "enablehighalarmb":
					case "enablelowalarmb":
					case "highalarma":
					case "lowalarma":
					case "highalarmb":
					case "lowalarmb":
						return true;
				}
			}

			return false;
		}


		/// <summary>
		/// Sets the flow index properties to be uploaded.
		/// </summary>
		/// <param name="a_arChanProperties">Array of properties that have been modified.</param>
		/// <returns>True if required, otherwise false.</returns>
		public static bool SendFlowIndex(string[] a_arChanProperties)
		{
			// Check for meter flow index property.
			if (a_arChanProperties != null && a_arChanProperties.Length > 0)
			{
				foreach (string item in a_arChanProperties)
				{
					switch (item.ToLower())
					{
						case "meterflowindex":
							return true;
					}
				}
			}

			return false;
		}


		/// <summary>
		/// Sets the state of the basic operation parameters to be uploaded.
		/// </summary>
		/// <param name="a_arModProperties">Array of properties that have been modified.</param>
		/// <returns>True if any of the properties required refresh, otherwise false.</returns>
		public static bool SendBasicOperatingParameters(string[] a_arModProperties)
		{
			// A null array throws here, so callers must pass an empty array when nothing has
			// changed.
			foreach (string item in a_arModProperties)
			{
				switch (item.ToLower())
				{
					case "sitename":
					case "virtualsitename":
					case "meternumbera":
					case "meternumberb":
					case "hostnumber":
					case "alarmnumber":
					case "credit":
						return true;
				}
			}

			return false;
		}
	}
}
