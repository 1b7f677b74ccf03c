/*
 * Checks the WMR calculations against worked numbers: calibration factors and their unit
 * conversions, flashfire settings for each sensor type, and which property names make an upload
 * step needed. The flashfire tests start from LoggerConfigTests.NewConfig, so channels A and B sit
 * at indexes 0 and 1 with a FlashFire of 1 unless a test changes it.
 */
using System;

using PrimeWorks.CommonData;
using Valmebex.Logger.XiLog.Wmr.DB;
using Xunit;

namespace WmrLoggerDB.Tests
{
	/// <summary>
	/// Jobs 7, 8 and 9: calibration factors, flashfire and what to upload.
	/// </summary>
	public class CalculationTests
	{
		[Fact]
		public void CalibrationFactorsConvertFrmAndPir()
		{
			// A factor in seconds comes back as given, 2.5 stays 2.5, and an FRM in microseconds
			// is the same 2.5 times one million, 2500000.
			Assert.Equal(2.5, XiLogWmrCalculations.GetFCal(2.5f, DataUnitsEnum.Seconds));
			Assert.Equal(2500000f, XiLogWmrCalculations.CalculateFRMvalue(DataUnitsEnum.Microseconds, 2.5));
			// PIR is a reciprocal of the factor. From 4 the test expects 1 / 4 = 0.25 in seconds
			// and 1000 / 4 = 250 in millilitres per pulse.
			Assert.Equal(0.25, XiLogWmrCalculations.CalculatePIRvalue(DataUnitsEnum.Seconds, 4));
			Assert.Equal(250, XiLogWmrCalculations.CalculatePIRvalue(DataUnitsEnum.MillsPerPulse, 4));
		}

		[Fact]
		public void CalibrationFactorOfZeroFrmOrMicrosecondsIsOne()
		{
			// Both a zero FRM and microsecond units give a factor of 1. A zero FRM never reaches a
			// division.
			Assert.Equal(1, XiLogWmrCalculations.GetFCal(0, DataUnitsEnum.Seconds));
			Assert.Equal(1, XiLogWmrCalculations.GetFCal(2.5f, DataUnitsEnum.Microseconds));
		}

		[Fact]
		public void FlashFireOfOneChannelSensorsUsesChannelA()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			objConfig.SensorType = (int)WmrSensorType.SensorEnum.SingleChannelAlarm;

			// A single-channel sensor writes the flag to channel A only and sets channel B to 0.
			XiLogWmrCalculations.SetFlashFire(ref objConfig, true);

			Assert.Equal(1, ((XiLogWMRChannelConfig)objConfig.Channels[0]).FlashFire);
			Assert.Equal(0, ((XiLogWMRChannelConfig)objConfig.Channels[1]).FlashFire);
			// Only channel A's value is read for a single-channel sensor, so a B of 0 still gives
			// true.
			Assert.True(XiLogWmrCalculations.GetFlashFire(WmrSensorType.SensorEnum.SingleChannel, 1, 0));
		}

		[Fact]
		public void FlashFireOfTwoChannelSensorsNeedsAndSetsBoth()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			objConfig.SensorType = (int)WmrSensorType.SensorEnum.BiDirectional;

			// A two-channel sensor writes the same flag to both channels.
			XiLogWmrCalculations.SetFlashFire(ref objConfig, false);

			Assert.Equal(0, ((XiLogWMRChannelConfig)objConfig.Channels[0]).FlashFire);
			Assert.Equal(0, ((XiLogWMRChannelConfig)objConfig.Channels[1]).FlashFire);
			// Both channels must be 1 for true. One zero gives false.
			Assert.False(XiLogWmrCalculations.GetFlashFire(WmrSensorType.SensorEnum.Independant, 1, 0));
			Assert.True(XiLogWmrCalculations.GetFlashFire(WmrSensorType.SensorEnum.Independant, 1, 1));
		}

		[Fact]
		public void FlashFireOfNoLoggingLeavesBothUnchanged()
		{
			XiLogWMRLoggerConfig objConfig = LoggerConfigTests.NewConfig();
			objConfig.SensorType = (int)WmrSensorType.SensorEnum.NoLogging;

			// With no logging, both channels keep the FlashFire of 1 they were made with.
			XiLogWmrCalculations.SetFlashFire(ref objConfig, false);

			Assert.Equal(1, ((XiLogWMRChannelConfig)objConfig.Channels[0]).FlashFire);
			Assert.Equal(1, ((XiLogWMRChannelConfig)objConfig.Channels[1]).FlashFire);
		}

		[Fact]
		public void EachUploadCheckAnswersForItsOwnNames()
		{
			// Names are matched without regard to case, as "PERIOD", "enableSMSreceipt" and
			// "meterFLOWindex" show. Each check answers only for its own names.
			string[] arNone = new string[0];
			// The three name lists of the digital channel check may be null. A match in the first
			// or third list is enough.
			Assert.True(XiLogWmrPropertyChecker.SendChannelConfigurationDigital(new string[] { "FlowRateUnits" }, null, null));
			Assert.True(XiLogWmrPropertyChecker.SendChannelConfigurationDigital(arNone, null, new string[] { "FRM" }));
			// The test expects "Period" together with "MeterFlowIndex" not to send the digital
			// channel configuration.
			Assert.False(XiLogWmrPropertyChecker.SendChannelConfigurationDigital(new string[] { "Period" }, new string[] { "MeterFlowIndex" }, null));
			Assert.True(XiLogWmrPropertyChecker.SendMessageTransmitTime(new string[] { "SiteName", "PERIOD" }));
			Assert.False(XiLogWmrPropertyChecker.SendMessageTransmitTime(new string[] { "MessageReceiveTime" }));
			Assert.True(XiLogWmrPropertyChecker.SendMessageReceiveTime(new string[] { "enableSMSreceipt" }));
			Assert.False(XiLogWmrPropertyChecker.SendMessageReceiveTime(new string[] { "HighAlarmA" }));
			Assert.True(XiLogWmrPropertyChecker.SendEventTriggerDigital(new string[] { "lowAlarmB" }));
			Assert.False(XiLogWmrPropertyChecker.SendEventTriggerDigital(new string[] { "Credit" }));
			Assert.True(XiLogWmrPropertyChecker.SendFlowIndex(new string[] { "meterFLOWindex" }));
			Assert.False(XiLogWmrPropertyChecker.SendFlowIndex(new string[] { "FlashFire" }));
			Assert.True(XiLogWmrPropertyChecker.SendBasicOperatingParameters(new string[] { "VirtualSiteName" }));
			Assert.False(XiLogWmrPropertyChecker.SendBasicOperatingParameters(new string[] { "SensorType" }));
		}
	}
}
