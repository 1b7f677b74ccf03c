/*
 * Checks the look-up texts: how many entries each list has, their order, their short and long
 * descriptions, and what an unknown value or text gives.
 */
using System;

using Valmebex.Logger.XiLog.Wmr.DB;
using Xunit;

namespace WmrLoggerDB.Tests
{
	/// <summary>
	/// Jobs 10, 11 and 12: the look-up texts of message formats, sensor types and alarms.
	/// </summary>
	public class TextTests
	{
		[Fact]
		public void MessageFormatsHaveShortAndLongTexts()
		{
			// The array starts at index 0 and the types are numbered from 1, so index 2 is "Type
			// 3".
			MessageFormat[] arFormats = MessageFormat.GetUnits();

			Assert.Equal(5, arFormats.Length);
			Assert.Equal("Type 3", arFormats[2].ToString());
			Assert.Equal("Type 5", arFormats[4].Description);
			Assert.Equal("Message format type 4", arFormats[3].LongDescription);
			// An enum value outside the defined formats gives an empty description.
			Assert.Equal("", MessageFormat.GetDescription((MessageFormat.MessageFormatEnum)9, true));
		}

		[Fact]
		public void SensorTypesHaveTexts()
		{
			WmrSensorType[] arSensors = WmrSensorType.GetUnits();

			Assert.Equal(5, arSensors.Length);
			Assert.Equal("Bi-Directional", arSensors[2].ToString());
			Assert.Equal("Single Channel Alarm", WmrSensorType.GetDescription(WmrSensorType.SensorEnum.SingleChannelAlarm));
		}

		[Fact]
		public void EachAlarmParsesBackFromItsText()
		{
			WmrAlarmType.WmrAlarmEnum[] arAlarms = WmrAlarmType.GetAllAlarms();

			Assert.Equal(11, arAlarms.Length);
			foreach (WmrAlarmType.WmrAlarmEnum enAlarm in arAlarms)
			{
				Assert.NotEqual("", WmrAlarmType.GetDescription(enAlarm));
				// Parsing ignores case, so each lowered description maps back to its alarm.
				Assert.Equal(enAlarm, WmrAlarmType.Parse(WmrAlarmType.GetDescription(enAlarm).ToLower()));
			}
			// Text that matches no alarm falls back to Battery_Alarm.
			Assert.Equal(WmrAlarmType.WmrAlarmEnum.Battery_Alarm, WmrAlarmType.Parse("No such alarm"));
		}
	}
}
