/*
 * Checks the two text reports. Each appends label and value pairs to one flat ArrayList and
 * reports whether it handled the message name. The site-details test pins the full row list for
 * default values plus a few set ones, so any change to order, labels or formatting shows up here.
 */
using System;
using System.Collections;

using Valmebex.Logger.XiLog.Wmr.DB;
using Xunit;

namespace WmrLoggerDB.Tests
{
	/// <summary>
	/// Jobs 4 and 5: the site details and channel controls reports.
	/// </summary>
	public class ReportTests
	{
		/// <summary>
		/// Asserts that the message was handled, so every caller gets rows from a real report.
		/// </summary>
		private static ArrayList SiteDetails(XiLogWMRLoggerConfig a_objConfig)
		{
			ArrayList arRows = new ArrayList();
			Assert.True(a_objConfig.GetCustomLoggerInfo("GetReportSiteDetails", ref arRows));
			return arRows;
		}

		[Fact]
		public void SiteDetailsGivesLabelValueRows()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			objConfig.HostNumber = "0123";
			objConfig.SensorType = (int)WmrSensorType.SensorEnum.Independant;
			objConfig.VirtualSiteName = "Virtual";
			objConfig.MeterNumberB = "B-1";
			objConfig.EnableHighAlarmA = true;
			objConfig.HighAlarmA = 1.5f;
			objConfig.EnableLowAlarmB = true;
			objConfig.LowAlarmB = 0.25f;
			objConfig.ReportType = 2;

			ArrayList arRows = SiteDetails(objConfig);

			// Rows alternate label then value, and a "" and "" pair is a separator that the
			// example program prints as a blank line. Alarms show two decimals, so 1.5 becomes
			// "1.50". The Independant sensor reads "Independent". Meter B's block opens with the
			// virtual site name as a label with an empty value.
			Assert.Equal(new object[] { "Host Number", "0123", "Alarm Number", "", "Sync GSM", "False", "Sensor Type", "Independent",
				"Flow Rate Units", "Seconds", "Flow Total Units", "Seconds", "", "", "", "", "Meter Number", "", "High Alarm", "1.50", "", "",
				"Virtual", "", "Meter Number", "B-1", "Low Alarm", "0.25", "", "",
				"Message Format", "Type 2", "SMS Receipt Time", "10:00", "SMS Transmit Time", "07:00", "SMS Transmit Start", "5",
				"SMS Transmit Period", "1", "Minimum Night Flow Window", "02:00" }, arRows.ToArray());
		}

		[Fact]
		public void SiteDetailsLeavesOutMeterBAndTheReceiveTimeWhenOff()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			// A bi-directional sensor drops meter B's block, even with its low alarm enabled.
			// Turning off SMS receipt drops only the receipt time row.
			objConfig.SensorType = (int)WmrSensorType.SensorEnum.BiDirectional;
			objConfig.VirtualSiteName = "Virtual";
			objConfig.EnableLowAlarmB = true;
			objConfig.EnableSMSReceipt = false;

			ArrayList arRows = SiteDetails(objConfig);

			Assert.DoesNotContain("Virtual", arRows.ToArray());
			Assert.DoesNotContain("Low Alarm", arRows.ToArray());
			Assert.DoesNotContain("SMS Receipt Time", arRows.ToArray());
			Assert.Contains("SMS Transmit Time", arRows.ToArray());
		}

		[Fact]
		public void AnotherMessageAddsNoRow()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			ArrayList arRows = new ArrayList();

			// A report name that a level does not handle returns false and adds no rows.
			Assert.False(objConfig.GetCustomLoggerInfo("GetReportControls", ref arRows));
			Assert.False(((XiLogWMRChannelConfig)objConfig.Channels[0]).GetCustomChannelInfo("GetReportSiteDetails", ref arRows));
			Assert.Empty(arRows);
		}

		[Fact]
		public void ChannelControlsGivesFlashFirePirAndMeterFlowIndex()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			XiLogWMRChannelConfig objChannel = (XiLogWMRChannelConfig)objConfig.Channels[1];
			objChannel.FlashFire = 0;
			objChannel.FRM = 2.5f;
			objChannel.MeterFlowIndex = 1234;
			ArrayList arRows = new ArrayList();

			// The message name matches without regard to case. A FlashFire of 0 prints as "False",
			// and the FRM of 2.5 appears in the PIR row as "2.50 litres/pulse".
			Assert.True(objChannel.GetCustomChannelInfo("getreportcontrols", ref arRows));

			Assert.Equal(new object[] { "FlashFire", "False", "PIR", "2.50 litres/pulse", "Meter Flow Index", "1234" }, arRows.ToArray());
		}
	}
}
