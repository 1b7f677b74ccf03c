/*
 * Saves configurations to XML and loads them back, in the way the example program builds them: a
 * WMR logger config with channels A and B. The tests check the element layout, values that
 * round-trip, and the cases where a load leaves the old values in place. These cases are a
 * document of another family, a Credit of zero and a missing section. The tests also cover the
 * zero logging interval and the software version test.
 */
using System;
using System.Collections;
using System.Xml;

using Valmebex.Logger.XiLog.Wmr.DB;
using Xunit;

namespace WmrLoggerDB.Tests
{
	/// <summary>
	/// Jobs 1 and 2: the configuration's XML save and load, as the host joins them.
	/// </summary>
	public class LoggerConfigTests
	{
		/// <summary>
		/// Makes a config with channels A and B, as the host does.
		/// </summary>
		internal static XiLogWMRLoggerConfig NewConfig()
		{
			// Two channels are added by hand, because a new config has none and the reports and
			// flashfire code index channels 0 and 1.
			XiLogWMRLoggerConfig objConfig = new XiLogWMRLoggerConfig();
			objConfig.Channels.Add(new XiLogWMRChannelConfig(objConfig));
			objConfig.Channels.Add(new XiLogWMRChannelConfig(objConfig));
			return objConfig;
		}

		private static XiLogWMRLoggerConfig Reload(XiLogWMRLoggerConfig a_objConfig)
		{
			// The document is saved, then loaded into a fresh config, so each assertion on the
			// result covers both directions.
			XiLogWMRLoggerConfig objLoaded = new XiLogWMRLoggerConfig();
			objLoaded.LoadXML(a_objConfig.SaveXML());
			return objLoaded;
		}

		[Fact]
		public void SaveAndLoadGiveBackTheConfigAndItsChannels()
		{
			XiLogWMRLoggerConfig objConfig = NewConfig();
			objConfig.SiteName = "Site";
			objConfig.SoftwareVersion = "2.11";
			objConfig.HostNumber = "0123";
			objConfig.Credit = 7;
			objConfig.CommissioningModeOn = true;
			objConfig.MessageTransmitTime = new DateTime(2026, 1, 1, 8, 30, 0);
			objConfig.Day = 3;
			objConfig.Network = "5";
			objConfig.HighAlarmB = 1.5f;
			objConfig.EnableLowAlarmB = true;
			objConfig.SensorType = 12;
			objConfig.CableCutAlarmTrigger = 4;
			objConfig.DoorAlarmText = "Door";
			((XiLogWMRChannelConfig)objConfig.Channels[1]).FlashFire = 0;
			((XiLogWMRChannelConfig)objConfig.Channels[1]).PIR = 0.25;
			((XiLogWMRChannelConfig)objConfig.Channels[1]).FRM = 2.5f;
			((XiLogWMRChannelConfig)objConfig.Channels[1]).MeterFlowIndex = 1234;

			// The root element is named after LoggerFamily, the runtime type name. LoadXML matches
			// this name before it rebuilds the channels.
			XmlElement objRoot = objConfig.SaveXML().DocumentElement;
			Assert.Equal("XiLogWMRLoggerConfig", objRoot.Name);
			Assert.Equal("0123", objRoot.GetAttribute("HostNumber"));
			foreach (string strSection in new string[] { "MessageTimes", "NetworkSetup", "EventThresholds", "ChannelDetails", "AlarmDetails" })
			{
				Assert.NotNull(objRoot[strSection]);
			}
			// XPath positions start at 1, so Channel[2] is channel B.
			Assert.Equal("1234", ((XmlElement)objRoot.SelectSingleNode("Channel[2]/WMRChannel")).GetAttribute("MeterFlowIndex"));

			XiLogWMRLoggerConfig objLoaded = Reload(objConfig);
			Assert.Equal("Site", objLoaded.SiteName);
			Assert.Equal("2.11", objLoaded.SoftwareVersion);
			Assert.Equal("0123", objLoaded.HostNumber);
			Assert.Equal(7, objLoaded.Credit);
			Assert.True(objLoaded.CommissioningModeOn);
			// Only the time of day is checked after the round-trip.
			Assert.Equal(new TimeSpan(8, 30, 0), objLoaded.MessageTransmitTime.TimeOfDay);
			Assert.Equal(3, objLoaded.Day);
			Assert.Equal("5", objLoaded.Network);
			Assert.Equal(1.5f, objLoaded.HighAlarmB);
			Assert.True(objLoaded.EnableLowAlarmB);
			Assert.Equal(12, objLoaded.SensorType);
			Assert.Equal(4, objLoaded.CableCutAlarmTrigger);
			Assert.Equal("Door", objLoaded.DoorAlarmText);
			Assert.Equal(2, objLoaded.Channels.Count);
			XiLogWMRChannelConfig objChannelB = Assert.IsType<XiLogWMRChannelConfig>(objLoaded.Channels[1]);
			// The loaded channels are built with the loading config as their owner, not the one
			// that saved them.
			Assert.Same(objLoaded, objChannelB.LoggerConfig);
			Assert.Equal(0, objChannelB.FlashFire);
			Assert.Equal(0.25, objChannelB.PIR);
			Assert.Equal(2.5f, objChannelB.FRM);
			Assert.Equal(1234, objChannelB.MeterFlowIndex);
			// Channel A's FlashFire was not touched, and its starting 1 survives the round-trip.
			Assert.Equal(1, ((XiLogWMRChannelConfig)objLoaded.Channels[0]).FlashFire);
		}

		[Fact]
		public void LoadOfAnotherFamilyChangesNothing()
		{
			XiLogWMRLoggerConfig objConfig = NewConfig();
			objConfig.HostNumber = "0123";
			XmlDocument objDocument = new XmlDocument();
			// LoggerConfig.LoadXML calls the section load before its family check. Even so, this
			// document of another family must leave SiteName empty and HostNumber at 0123. Its
			// single Channel element must not replace the two channels either.
			objDocument.LoadXml("<OtherLoggerConfig SiteName=\"Other\" HostNumber=\"999\"><Channel /></OtherLoggerConfig>");

			objConfig.LoadXML(objDocument);

			Assert.Equal("", objConfig.SiteName);
			Assert.Equal("0123", objConfig.HostNumber);
			Assert.Equal(2, objConfig.Channels.Count);
		}

		[Fact]
		public void LoadOfCreditZeroKeepsTheOldCredit()
		{
			XiLogWMRLoggerConfig objLoaded = new XiLogWMRLoggerConfig();
			objLoaded.Credit = 9;

			// A new config is saved with a Credit of zero, and loading it keeps the 9 already set
			// rather than taking that zero.
			objLoaded.LoadXML(NewConfig().SaveXML());

			Assert.Equal(9, objLoaded.Credit);
		}

		[Fact]
		public void LoadWithoutASectionKeepsItsValues()
		{
			XiLogWMRLoggerConfig objConfig = NewConfig();
			objConfig.SyncGSM = true;
			objConfig.HostNumber = "0123";
			XmlDocument objDocument = objConfig.SaveXML();
			XmlElement objRoot = objDocument.DocumentElement;
			// Without the NetworkSetup element, the loaded config keeps its own SyncGSM and
			// Network rather than the saved true. HostNumber, an attribute of the root, still
			// loads.
			objRoot.RemoveChild(objRoot["NetworkSetup"]);
			XiLogWMRLoggerConfig objLoaded = new XiLogWMRLoggerConfig();
			objLoaded.Network = "7";

			objLoaded.LoadXML(objDocument);

			Assert.False(objLoaded.SyncGSM);
			Assert.Equal("7", objLoaded.Network);
			Assert.Equal("0123", objLoaded.HostNumber);
		}

		[Fact]
		public void WmrChannelLoggingFunctionTakesAZeroInterval()
		{
			XiLogWMRLoggerConfig objConfig = NewConfig();
			XiLogWMRChannelConfig objChannel = (XiLogWMRChannelConfig)objConfig.Channels[0];
			Assert.IsType<XiLogWMRLoggingFunctionConfig>(objChannel.LoggingFunction);

			// The base logging function throws on zero unless AllowZeroInterval is set. The WMR
			// function must accept it, both here and on the fresh instance that the reload fills.
			objChannel.LoggingFunction.Interval = 0;

			Assert.Equal(0, ((XiLogWMRChannelConfig)Reload(objConfig).Channels[0]).LoggingFunction.Interval);
		}

		/// <summary>
		/// Versions are compared part by part, not as decimals. 2.2 is below 2.11 because 2 &lt;
		/// 11, 3 passes, and an empty version fails.
		/// </summary>
		[Theory]
		[InlineData("2.11", true)]
		[InlineData("2.2", false)]
		[InlineData("3", true)]
		[InlineData("", false)]
		public void IsVersion2_11orGreaterFromTheSoftwareVersion(string a_strVersion, bool a_blnExpected)
		{
			XiLogWMRLoggerConfig objConfig = NewConfig();
			objConfig.SoftwareVersion = a_strVersion;

			Assert.Equal(a_blnExpected, objConfig.IsVersion2_11orGreater());
		}
	}
}
