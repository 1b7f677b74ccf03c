/*
 * Holds a WMR logger's settings: phone numbers, credit, SMS timing, network, alarm thresholds,
 * channel details and alarm texts. It moves them to and from the base class's logger XML element.
 * SaveXMLLoggerConfigSection lets the base write first, then adds attributes to the element and
 * appends five child sections. LoadXMLLoggerConfigSection reads the same names back, but only when
 * the element is named after LoggerFamily; sections that are absent leave the current values in
 * place. GetCustomLoggerInfo answers the "getreportsitedetails" message with localized label and
 * value pairs for a site report. XiLogWMRChannelConfig is named as the channel type, and its own
 * report reads FlowRateUnits from this object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Xml;


namespace Valmebex.Logger.XiLog.Wmr.DB
{
    /// <summary>
    /// Summary description for XiLogWMRLoggerConfig.
    /// </summary>
    public class XiLogWMRLoggerConfig : PrimeWorks.CommonData.LoggerConfig
    {
        /// <summary>
        /// Each instance builds its own ResourceManager over the same resource set; only
        /// GetCustomLoggerInfo uses it, for report labels.
        /// </summary>
        private ResourceManager m_objResourceManager = new ResourceManager("WmrLoggerDB.Language", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Starts at 0 and can only be raised to a positive number through Credit, because the
        /// setter drops zero and negative values.
        /// </summary>
        private int m_intCredit;
        /// <summary>
        /// The string fields start as empty text, so a Save that runs before any Load writes empty
        /// attributes.
        /// </summary>
        private string m_strHostNumber = "";
        private string m_strAlarmNumber = "";
        private string m_strMeterNumberA = "";
        private string m_strMeterNumberB = "";
        /// <summary>
        /// Today's date at 10:00, taken when the object is built; only the time of day is written
        /// out by Save and shown in the report.
        /// </summary>
        private DateTime m_dtMessageReceiveTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 10, 0, 0, 0);
        /// <summary>
        /// Today's date at 07:00. As with the receive time, only the hour and minute reach the XML
        /// and the report.
        /// </summary>
        private DateTime m_dtMessageTransmitTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 7, 0, 0, 0);
        private int m_intPeriod = 1;
        private int m_intDay = 5;
        /// <summary>
        /// GetCustomLoggerInfo casts this number to WmrSensorType.SensorEnum; the member it gives
        /// decides whether the report includes the second channel block.
        /// </summary>
        private int m_intSensorType = 0;
        private int m_intSMSReportFlag = 1;
        private int m_intFlowTotalUnits = 0;
        /// <summary>
        /// Cast to PrimeWorks.CommonData.DataUnitsEnum here and in XiLogWMRChannelConfig's report,
        /// where it selects the units for the GetFCal value.
        /// </summary>
        private int m_intFlowRateUnits = 0;
        /// <summary>
        /// Cast to MessageFormat.MessageFormatEnum for the message format line of the report.
        /// </summary>
        private int m_intReportType = 1;
        /// <summary>
        /// Today's date at 02:00; like the other times, only hour and minute are saved and
        /// reported.
        /// </summary>
        private DateTime m_dtMinFlowRateWindow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 2, 0, 0, 0);
        private bool m_blnSMSReceipt = true;
        /// <summary>
        /// Kept and saved as raw text, defaulting to "0".
        /// </summary>
        private string m_strNetwork = "0";
        private bool m_blnSyncGSM;
        /// <summary>
        /// The GSM time offset from GMT, in minutes.
        /// </summary>
        private int m_intGMTOffset;
        private bool m_blnXMS;
        private bool m_blnEnableHighAlarmA;
        private bool m_blnEnableLowAlarmA;
        private bool m_blnEnableHighAlarmB;
        private bool m_blnEnableLowAlarmB;
        private float m_fHighAlarmA;
        private float m_fLowAlarmA;
        private float m_fHighAlarmB;
        private float m_fLowAlarmB;
        /// <summary>
        /// Neither saved nor loaded by this class, so its value lasts only as long as the object.
        /// </summary>
        private bool m_ChangeAlarmValue = false;
        /// <summary>
        /// Saved as decimal text and read back with GetXMLAttributeByte, so it stays within 0 to
        /// 255.
        /// </summary>
        private byte m_CableCutAlarmTrigger;
        private string m_CableCutAlarmText = "";
        private string m_DoorAlarmText = "";
        private string m_CommisionModeAlarmText = "";
        /// <summary>
        /// Persisted under the short attribute name "CMON" rather than the property name.
        /// </summary>
        private bool m_blnCommissioningModeOn;

        #region Properties

        public bool CommissioningModeOn
        {
            get
            {
                return m_blnCommissioningModeOn;
            }

            set
            {
                m_blnCommissioningModeOn = value;
            }
        }

        public bool SyncGSM
        {
            get
            {
                return m_blnSyncGSM;
            }
            set
            {
                m_blnSyncGSM = value;
            }
        }

        /// <summary>
        /// Returns the GSM time off set from GMT in minutes.
        /// </summary>
        public int GMTOffset
        {
            get
            {
                return m_intGMTOffset;
            }
            set
            {
                m_intGMTOffset = value;
            }
        }

        /// <summary>
        /// Returns if the logger is set to use an XMS GSM Network
        /// </summary>
        public bool useXMS
        {
            get
            {
                return m_blnXMS;
            }
            set
            {
                m_blnXMS = value;
            }
        }

        /// <summary>
        /// Returns the networks the logger is programmed to search for.
        /// </summary>
        public string Network
        {
            get
            {
                return m_strNetwork;
            }
            set
            {
                m_strNetwork = value;
            }
        }

        /// <summary>
        /// Returns the Host phone number programmed on the XiLogWMRLogger.
        /// </summary>
        public string HostNumber
        {
            get
            {
                return m_strHostNumber;
            }
            set
            {
                // All NUL characters are removed, so "12\0\0" is stored as "12"; assigning null
                // throws NullReferenceException.
                m_strHostNumber = value.Replace("\0", "");
            }
        }

        /// <summary>
        /// Returns the Alarm phone number programmed on the XiLogWMRLogger.
        /// </summary>
        public string AlarmNumber
        {
            get
            {
                return m_strAlarmNumber;
            }
            set
            {
                // Same NUL stripping as HostNumber, e.g. "9\0" becomes "9".
                m_strAlarmNumber = value.Replace("\0", "");
            }
        }

        /// <summary>
        /// Returns the Meter serial number A programmed on the XiLogWMRLogger.
        /// </summary>
        public string MeterNumberA
        {
            get
            {
                return m_strMeterNumberA;
            }
            set
            {
                m_strMeterNumberA = value;
            }
        }

        /// <summary>
        /// Returns the Meter serial number B programmed on the XiLogWMRLogger.
        /// </summary>
        public string MeterNumberB
        {
            get
            {
                return m_strMeterNumberB;
            }
            set
            {
                m_strMeterNumberB = value;
            }
        }

        /// <summary>
        /// Returns the credit programmed on the XiLogWMRLogger.
        /// </summary>
        public int Credit
        {
            get
            {
                return m_intCredit;
            }
            set
            {
                // Zero and negative values are ignored and the old credit stays; setting -5 after
                // 20 leaves 20. Load goes through this setter too.
                if (value > 0)
                {
                    m_intCredit = value;
                }
            }
        }

        /// <summary>
        /// Returns the SMS receive time programmed on the XiLogWMRLogger.
        /// </summary>
        public DateTime MessageReceiveTime
        {
            get
            {
                return m_dtMessageReceiveTime;
            }
            set
            {
                m_dtMessageReceiveTime = value;
            }
        }

        /// <summary>
        /// Returns if the logger will receive an SMS.
        /// </summary>
        public bool EnableSMSReceipt
        {
            get
            {
                return m_blnSMSReceipt;
            }
            set
            {
                m_blnSMSReceipt = value;
            }
        }

        /// <summary>
        /// Returns the SMS dial out time programmed on the XiLogWMRLogger.
        /// </summary>
        public DateTime MessageTransmitTime
        {
            get
            {
                return m_dtMessageTransmitTime;
            }
            set
            {
                m_dtMessageTransmitTime = value;
            }
        }

        /// <summary>
        /// Returns the SMS dial period programmed on the XiLogWMRLogger.
        /// </summary>
        public int Period
        {
            get
            {
                return m_intPeriod;
            }
            set
            {
                m_intPeriod = value;
            }
        }

        /// <summary>
        /// Returns the SMS dial start day programmed on the XiLogWMRLogger.
        /// </summary>
        public int Day
        {
            get
            {
                return m_intDay;
            }
            set
            {
                m_intDay = value;
            }
        }

        /// <summary>
        /// Returns the sensor type programmed on the XiLogWMRLogger.
        /// </summary>
        public int SensorType
        {
            get
            {
                return m_intSensorType;
            }
            set
            {
                m_intSensorType = value;
            }
        }

        /// <summary>
        /// Returns the SMS reporting flag programmed on the XiLogWMRLogger.
        /// </summary>
        public int SMSReportFlag
        {
            get
            {
                return m_intSMSReportFlag;
            }
            set
            {
                m_intSMSReportFlag = value;
            }
        }

        /// <summary>
        /// Returns the flow total units programmed on the XiLogWMRLogger.
        /// </summary>
        public int FlowTotalUnits
        {
            get
            {
                return m_intFlowTotalUnits;
            }
            set
            {
                m_intFlowTotalUnits = value;
            }
        }

        /// <summary>
        /// Returns the flow rate units programmed on the XiLogWMRLogger.
        /// </summary>
        public int FlowRateUnits
        {
            get
            {
                return m_intFlowRateUnits;
            }
            set
            {
                m_intFlowRateUnits = value;
            }
        }

        /// <summary>
        /// Returns the SMS report type programmed on the XiLogWMRLogger.
        /// </summary>
        public int ReportType
        {
            get
            {
                return m_intReportType;
            }
            set
            {
                m_intReportType = value;
            }
        }

        /// <summary>
        /// Returns the minimum flow rate window programmed on the XiLogWMRLogger.
        /// </summary>
        public DateTime MinFlowRateWindow
        {
            get
            {
                return m_dtMinFlowRateWindow;
            }
            set
            {
                m_dtMinFlowRateWindow = value;
            }
        }

        /// <summary>
        /// Returns the alarm status for smsing on high alarm A
        /// </summary>
        public bool EnableHighAlarmA
        {
            get
            {
                return m_blnEnableHighAlarmA;
            }
            set
            {
                m_blnEnableHighAlarmA = value;
            }
        }

        /// <summary>
        /// Returns the alarm status for smsing on low alarm A
        /// </summary>
        public bool EnableLowAlarmA
        {
            get
            {
                return m_blnEnableLowAlarmA;
            }
            set
            {
                m_blnEnableLowAlarmA = value;
            }
        }

        /// <summary>
        /// Returns the alarm status for smsing on high alarm B
        /// </summary>
        public bool EnableHighAlarmB
        {
            get
            {
                return m_blnEnableHighAlarmB;
            }
            set
            {
                m_blnEnableHighAlarmB = value;
            }
        }

        /// <summary>
        /// Returns the alarm status for smsing on low alarm B
        /// </summary>
        public bool EnableLowAlarmB
        {
            get
            {
                return m_blnEnableLowAlarmB;
            }
            set
            {
                m_blnEnableLowAlarmB = value;
            }
        }

        /// <summary>
        /// Returns the programmed high alarm A value
        /// </summary>
        public float HighAlarmA
        {
            get
            {
                return m_fHighAlarmA;
            }
            set
            {
                m_fHighAlarmA = value;
            }
        }

        /// <summary>
        /// Returns the programmed low alarm A value
        /// </summary>
        public float LowAlarmA
        {
            get
            {
                return m_fLowAlarmA;
            }
            set
            {
                m_fLowAlarmA = value;
            }
        }

        /// <summary>
        /// Returns the programmed high alarm B value
        /// </summary>
        public float HighAlarmB
        {
            get
            {
                return m_fHighAlarmB;
            }
            set
            {
                m_fHighAlarmB = value;
            }
        }

        /// <summary>
        /// Returns the programmed low alarm B value
        /// </summary>
        public float LowAlarmB
        {
            get
            {
                return m_fLowAlarmB;
            }
            set
            {
                m_fLowAlarmB = value;
            }
        }

        public bool ChangeAlarmValue
        {
            get
            {
                return m_ChangeAlarmValue;
            }
            set
            {
                m_ChangeAlarmValue = value;
            }
        }

        public byte CableCutAlarmTrigger
        {
            get
            {
                return m_CableCutAlarmTrigger;
            }
            set
            {
                m_CableCutAlarmTrigger = value;
            }
        }

        /// <summary>
        /// Cable Cut Alarm text
        /// </summary>
        public string CableCutAlarmText
        {
            get
            {
                return m_CableCutAlarmText;
            }
            set
            {
                m_CableCutAlarmText = value;
            }
        }

        /// <summary>
        /// Door Alarm text
        /// </summary>
        public string DoorAlarmText
        {
            get
            {
                return m_DoorAlarmText;
            }
            set
            {
                m_DoorAlarmText = value;
            }
        }

        /// <summary>
        /// Commisioning Mode Alarm text
        /// </summary>
        public string CommisionModeAlarmText
        {
            get
            {
                return m_CommisionModeAlarmText;
            }
            set
            {
                m_CommisionModeAlarmText = value;
            }
        }

        /// <summary>
        /// Returns true if the software verison of the logger is 2.11 or greater.
        /// </summary>
        public bool IsVersion2_11orGreater()
        {
            // A null or empty SoftwareVersion skips the check and ends in false.
            if (!string.IsNullOrEmpty(this.SoftwareVersion))
            {
                // The version is compared part by part, whatever the culture, so "2.2" is older
                // than 2.11; the added ".0" lets a plain "3" parse. Text that is not a version,
                // such as "2.11a", throws.
                if (Version.Parse(this.SoftwareVersion + ".0") >= new Version(2, 11))
                    return true;
            }
            return false;
        }
        #endregion

        public XiLogWMRLoggerConfig()
		{
        }

        /// <summary>
        /// Gets the Channel Config to use.
        /// </summary>
        /// <returns></returns>
        public override Type GetChannelConfigType()
        {
            return typeof(XiLogWMRChannelConfig);
        }

        /// <summary>
        /// Save the configuration settings into the LoggerConfig Section.
        /// </summary>
        /// <param name="objLoggerConfigElement">The Logger ConfigElement to save to.</param>
        protected override void SaveXMLLoggerConfigSection(XmlElement objLoggerConfigElement)
        {

            // The base part is written first; the attributes and child sections below are then
            // added to the same element.
            base.SaveXMLLoggerConfigSection(objLoggerConfigElement);

            objLoggerConfigElement.SetAttribute("HostNumber", HostNumber.ToString());
            objLoggerConfigElement.SetAttribute("AlarmNumber", AlarmNumber.ToString());
            objLoggerConfigElement.SetAttribute("MeterNumberA", MeterNumberA.ToString());
            objLoggerConfigElement.SetAttribute("MeterNumberB", MeterNumberB.ToString());
            objLoggerConfigElement.SetAttribute("Credit", Credit.ToString());
            // Written as "True" or "False" under "CMON", the name LoadXMLLoggerConfigSection reads
            // back.
            objLoggerConfigElement.SetAttribute("CMON", CommissioningModeOn.ToString());

            // Load finds each section by tag name, so the order in which sections are appended
            // here does not matter for reading.
            XmlElement objMessageTimes = (XmlElement)objLoggerConfigElement.AppendChild(base.XMLDocument.CreateElement("MessageTimes"));
            // ToShortTimeString follows the current culture, giving for example "10:00" or "10:00
            // AM"; Load reads it with DateTime.Parse, also culture-dependent, so the text must
            // parse under the culture in use when loading.
            objMessageTimes.SetAttribute("MessageReceiveTime", MessageReceiveTime.ToShortTimeString());
            objMessageTimes.SetAttribute("EnableSMSReceipt", EnableSMSReceipt.ToString());
            objMessageTimes.SetAttribute("MessageTransmitTime", MessageTransmitTime.ToShortTimeString());
            objMessageTimes.SetAttribute("Period", Period.ToString());
            objMessageTimes.SetAttribute("Day", Day.ToString());

            XmlElement objNetworkSetup = (XmlElement)objLoggerConfigElement.AppendChild(base.XMLDocument.CreateElement("NetworkSetup"));

            objNetworkSetup.SetAttribute("SyncGSM", SyncGSM.ToString());
            // Minutes as plain integer text, e.g. "-60" for an offset of one hour behind GMT.
            objNetworkSetup.SetAttribute("GMTOffset", GMTOffset.ToString());
            objNetworkSetup.SetAttribute("XMS", useXMS.ToString());
            objNetworkSetup.SetAttribute("Network", Network);

            XmlElement objEventThresholds = (XmlElement)objLoggerConfigElement.AppendChild(base.XMLDocument.CreateElement("EventThresholds"));

            // "F2" rounds to two decimals, so 3.456 is written as "3.46" and a reloaded threshold
            // keeps at most two decimals.
            objEventThresholds.SetAttribute("HighA", HighAlarmA.ToString("F2"));
            objEventThresholds.SetAttribute("EnableHighA", EnableHighAlarmA.ToString());
            objEventThresholds.SetAttribute("LowA", LowAlarmA.ToString("F2"));
            objEventThresholds.SetAttribute("EnableLowA", EnableLowAlarmA.ToString());
            objEventThresholds.SetAttribute("HighB", HighAlarmB.ToString("F2"));
            objEventThresholds.SetAttribute("EnableHighB", EnableHighAlarmB.ToString());
            objEventThresholds.SetAttribute("LowB", LowAlarmB.ToString("F2"));
            objEventThresholds.SetAttribute("EnableLowB", EnableLowAlarmB.ToString());

            XmlElement objChannelDetails = (XmlElement)objLoggerConfigElement.AppendChild(base.XMLDocument.CreateElement("ChannelDetails"));

            objChannelDetails.SetAttribute("SensorType", SensorType.ToString());
            objChannelDetails.SetAttribute("SMSReportFlag", SMSReportFlag.ToString());
            objChannelDetails.SetAttribute("FlowTotalUnits", FlowTotalUnits.ToString());
            objChannelDetails.SetAttribute("FlowRateUnits", FlowRateUnits.ToString());
            objChannelDetails.SetAttribute("ReportType", ReportType.ToString());
            // Only the time of day is kept; the date part is rebuilt as today when loaded.
            objChannelDetails.SetAttribute("MinFlowRateWindow", MinFlowRateWindow.ToShortTimeString());
            
            XmlElement objAlarmDetails = (XmlElement)objLoggerConfigElement.AppendChild(base.XMLDocument.CreateElement("AlarmDetails"));

            // Written as decimal text such as "3".
            objAlarmDetails.SetAttribute("CableCutAlarmTrigger", CableCutAlarmTrigger.ToString());
            objAlarmDetails.SetAttribute("CableCutAlarmText", CableCutAlarmText);
            objAlarmDetails.SetAttribute("DoorAlarmText", DoorAlarmText);
            objAlarmDetails.SetAttribute("CommisionModeAlarmText", CommisionModeAlarmText);

            GC.Collect();
        }

        /// <summary>
        /// Load the configuration settings for the LoggerConfig Node.
        /// </summary>
        /// <param name="objLoggerConfigNode">The LoggerConfig Node to load form.</param>
        protected override void LoadXMLLoggerConfigSection(XmlElement objLoggerConfigNode)
        {
            // A node with any other name is skipped entirely, base fields included, and every
            // property keeps its current value.
            if (objLoggerConfigNode.Name == LoggerFamily)
            {
                // The base fields load before the WMR-specific ones, matching the order used when
                // saving.
                base.LoadXMLLoggerConfigSection(objLoggerConfigNode);

                HostNumber = GetXMLAttributeString(objLoggerConfigNode, "HostNumber", "");
                AlarmNumber = GetXMLAttributeString(objLoggerConfigNode, "AlarmNumber", "");
                MeterNumberA = GetXMLAttributeString(objLoggerConfigNode, "MeterNumberA", "");
                MeterNumberB = GetXMLAttributeString(objLoggerConfigNode, "MeterNumberB", "");
                CommissioningModeOn = GetXMLAttributeBool(objLoggerConfigNode, "CMON", false);
                // Goes through the Credit setter, so a stored 0 or negative value leaves the
                // current credit unchanged.
                Credit = GetXMLAttributeInt(objLoggerConfigNode, "Credit", "");

                // GetElementsByTagName searches all descendants, and only the first match is read;
                // a missing section leaves these properties as they were.
                XmlNodeList objLoggerConfigNodeList = objLoggerConfigNode.GetElementsByTagName("MessageTimes");

                if (objLoggerConfigNodeList.Count > 0)
                {
                    string strMessageReceiveTime = GetXMLAttributeString(objLoggerConfigNodeList[0], "MessageReceiveTime", "");
                    // The parsed time is placed on today's date, e.g. "07:30" becomes today at
                    // 07:30; text DateTime.Parse cannot read throws FormatException and stops the
                    // rest of the load.
                    MessageReceiveTime = DateTime.Parse(strMessageReceiveTime);
                    EnableSMSReceipt = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "EnableSMSReceipt", "");
                    string strMessageTransmitTime = GetXMLAttributeString(objLoggerConfigNodeList[0], "MessageTransmitTime", "");
                    // Same parsing and failure behaviour as the receive time.
                    MessageTransmitTime = DateTime.Parse(strMessageTransmitTime);
                    Period = GetXMLAttributeInt(objLoggerConfigNodeList[0], "Period", "");
                    Day = GetXMLAttributeInt(objLoggerConfigNodeList[0], "Day", "");
                }
                
                objLoggerConfigNodeList = objLoggerConfigNode.GetElementsByTagName("NetworkSetup");

                if (objLoggerConfigNodeList.Count > 0)
                {
                    SyncGSM = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "SyncGSM", "");
                    GMTOffset = GetXMLAttributeInt(objLoggerConfigNodeList[0], "GMTOffset", "");
                    useXMS = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "XMS", "");
                    Network = GetXMLAttributeString(objLoggerConfigNodeList[0], "Network", "");
                }

                objLoggerConfigNodeList = objLoggerConfigNode.GetElementsByTagName("EventThresholds");

                if (objLoggerConfigNodeList.Count > 0)
                {
                    HighAlarmA = GetXMLAttributeFloat(objLoggerConfigNodeList[0], "HighA", "");
                    EnableHighAlarmA = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "EnableHighA", "");
                    LowAlarmA = GetXMLAttributeFloat(objLoggerConfigNodeList[0], "LowA", "");
                    EnableLowAlarmA = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "EnableLowA", "");
                    HighAlarmB = GetXMLAttributeFloat(objLoggerConfigNodeList[0], "HighB", "");
                    EnableHighAlarmB = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "EnableHighB", "");
                    LowAlarmB = GetXMLAttributeFloat(objLoggerConfigNodeList[0], "LowB", "");
                    EnableLowAlarmB = GetXMLAttributeBoolean(objLoggerConfigNodeList[0], "EnableLowB", "");
                }

                objLoggerConfigNodeList = objLoggerConfigNode.GetElementsByTagName("ChannelDetails");

                if (objLoggerConfigNodeList.Count > 0)
                {
                    SensorType = GetXMLAttributeInt(objLoggerConfigNodeList[0], "SensorType", "");
                    SMSReportFlag = GetXMLAttributeInt(objLoggerConfigNodeList[0], "SMSReportFlag", "");
                    FlowTotalUnits = GetXMLAttributeInt(objLoggerConfigNodeList[0], "FlowTotalUnits", "");
                    FlowRateUnits = GetXMLAttributeInt(objLoggerConfigNodeList[0], "FlowRateUnits", "");
                    ReportType = GetXMLAttributeInt(objLoggerConfigNodeList[0], "ReportType", "");
                    string strMinFlowRateWindow = GetXMLAttributeString(objLoggerConfigNodeList[0], "MinFlowRateWindow", "");
                    // Parsed like the message times, giving today's date with the stored hour and
                    // minute.
                    MinFlowRateWindow = DateTime.Parse(strMinFlowRateWindow);
                }

                objLoggerConfigNodeList = objLoggerConfigNode.GetElementsByTagName("AlarmDetails");

                if (objLoggerConfigNodeList.Count > 0)
                {
                    // A stored value outside 0 to 255 cannot fit the byte property.
                    CableCutAlarmTrigger = GetXMLAttributeByte(objLoggerConfigNodeList[0], "CableCutAlarmTrigger", "");
                    CableCutAlarmText = GetXMLAttributeString(objLoggerConfigNodeList[0], "CableCutAlarmText", "");
                    DoorAlarmText = GetXMLAttributeString(objLoggerConfigNodeList[0], "DoorAlarmText", "");
                    CommisionModeAlarmText = GetXMLAttributeString(objLoggerConfigNodeList[0], "CommisionModeAlarmText", "");
                }
                   
            }
        }

        public override bool GetCustomLoggerInfo(string strMessage, ref ArrayList arData)
        {
            bool blnRetVal = base.GetCustomLoggerInfo(strMessage, ref arData);

            // Messages are matched without regard to case; any other message returns the base
            // result with only the base entries added.
            switch (strMessage.ToLower())
            {
                case "getreportsitedetails":
                    // Entries are appended after whatever the base added, as alternating label and
                    // value items, so every addition here comes in pairs.
                    arData.Add(m_objResourceManager.GetString("srHostNumber"));
                    arData.Add(m_strHostNumber);
                    arData.Add(m_objResourceManager.GetString("srAlarmNumber"));
                    arData.Add(m_strAlarmNumber);
                    arData.Add(m_objResourceManager.GetString("srSyncGSM"));
                    arData.Add(m_blnSyncGSM.ToString());
                    arData.Add(m_objResourceManager.GetString("srSensorType"));
                    // The sensor type is wrapped so ToString gives its display text and enSensor
                    // can choose whether to add the channel B block.
                    WmrSensorType objSensorType = new WmrSensorType((WmrSensorType.SensorEnum)m_intSensorType);
                    arData.Add(objSensorType.ToString());
                    arData.Add(m_objResourceManager.GetString("srFlowRateUnits"));
                    arData.Add(PrimeWorks.CommonData.DataUnitsType.GetDescription((PrimeWorks.CommonData.DataUnitsEnum)m_intFlowRateUnits, true));
                    arData.Add(m_objResourceManager.GetString("srFlowTotalUnits"));
                    arData.Add(PrimeWorks.CommonData.DataUnitsType.GetDescription((PrimeWorks.CommonData.DataUnitsEnum)m_intFlowTotalUnits, true));
                    // An empty pair separates the general details from the first channel block.
                    arData.Add("");
                    arData.Add("");
                    // The site name is paired with an empty value and heads the channel A block.
                    arData.Add(SiteName);
                    arData.Add("");
                    arData.Add(m_objResourceManager.GetString("srMeterNumber"));
                    arData.Add(m_strMeterNumberA);
                    // Threshold pairs appear only for enabled alarms, so the list length varies;
                    // with both A alarms off, the A block is just the site name, meter number and
                    // spacer pairs.
                    if (m_blnEnableHighAlarmA)
                    {
                        arData.Add(m_objResourceManager.GetString("srHighAlarm"));
                        arData.Add(m_fHighAlarmA.ToString("F2"));
                    }
                    if (m_blnEnableLowAlarmA)
                    {
                        arData.Add(m_objResourceManager.GetString("srLowAlarm")); 
                        arData.Add(m_fLowAlarmA.ToString("F2"));
                    }
                    arData.Add("");
                    arData.Add("");
                    
                    // The channel B block, headed by VirtualSiteName, is added only for the
                    // Independant sensor type; any other type reports a single channel.
                    if (objSensorType.enSensor == WmrSensorType.SensorEnum.Independant)
                    {
                        arData.Add(VirtualSiteName);
                        arData.Add("");
                        arData.Add(m_objResourceManager.GetString("srMeterNumber"));
                        arData.Add(m_strMeterNumberB);
                        if (m_blnEnableHighAlarmB)
                        {
                            arData.Add(m_objResourceManager.GetString("srHighAlarm"));
                            arData.Add(m_fHighAlarmB.ToString("F2"));
                        }
                        if (m_blnEnableLowAlarmB)
                        {
                            arData.Add(m_objResourceManager.GetString("srLowAlarm"));
                            arData.Add(m_fLowAlarmB.ToString("F2"));
                        }
                        arData.Add("");
                        arData.Add("");
                    }

                    arData.Add(m_objResourceManager.GetString("srMessageFormat"));
                    arData.Add(MessageFormat.GetDescription((MessageFormat.MessageFormatEnum)m_intReportType, false));
                    // The receipt time pair is left out when SMS receipt is disabled; the transmit
                    // time is always listed.
                    if (m_blnSMSReceipt)
                    {
                        arData.Add(m_objResourceManager.GetString("srSMSReceiptTime"));
                        // "HH:mm" gives a 24-hour time regardless of culture, e.g. "07:00" or
                        // "22:15".
                        arData.Add(m_dtMessageReceiveTime.ToString("HH:mm"));
                    }
                    arData.Add(m_objResourceManager.GetString("srSMSTransmitTime"));
                    arData.Add(m_dtMessageTransmitTime.ToString("HH:mm"));
                    arData.Add(m_objResourceManager.GetString("srSMSTransmitStart"));
                    arData.Add(m_intDay.ToString());
                    arData.Add(m_objResourceManager.GetString("srSMSTransmitPeriod"));
                    arData.Add(m_intPeriod.ToString());
                    arData.Add(m_objResourceManager.GetString("srMinNightFlowWindow"));
                    arData.Add(m_dtMinFlowRateWindow.ToString("HH:mm"));

                    // True tells the caller this message was handled, whatever the base returned.
                    blnRetVal = true;
                    break;
            }
            
            return blnRetVal;
        }
    }
}
