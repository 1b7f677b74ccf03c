using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Xml;

namespace Valmebex.Logger.XiLog.Wmr.DB
{
    /// <summary>
    /// Summary description for XiLogWMRChannelConfig.
    /// </summary>
    public class XiLogWMRChannelConfig : PrimeWorks.CommonData.ChannelConfig
    {
        /// <summary>
        /// Looks up labels from the WmrLoggerDB.Language resources of this assembly, so a missing
        /// key gives null in the report rows, not an exception.
        /// </summary>
        private ResourceManager m_objResourceManager 
            = new ResourceManager("WmrLoggerDB.Language", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Defaults to 1, so a channel that never loads a WMRChannel element reports FlashFire as
        /// true.
        /// </summary>
        private int m_intFlashFire = 1;
        private double m_dblPIR;
        private float m_fltFRM;
        private long m_intMeterFlowIndex;

        /// <summary>
        /// Links the channel to its logger config, which the report code casts back to
        /// XiLogWMRLoggerConfig to read FlowRateUnits.
        /// </summary>
        public XiLogWMRChannelConfig(XiLogWMRLoggerConfig a_objWMRLoggerConfig) : base(a_objWMRLoggerConfig)
        {
        }
        /// <summary>
        /// Creates a new ChannelConfig.
        /// </summary>
        public XiLogWMRChannelConfig()
        {
        }

        public int FlashFire 
        {
            get
            {
                return m_intFlashFire;
            }
            set
            {
                m_intFlashFire = value;
            }
        }

        /// <summary>
        /// Returns the PIR set for the XiLogWMRChannel.
        /// </summary>
        public double PIR
        {
            get
            {
                return m_dblPIR;
            }
            set
            {
                m_dblPIR = value;
            }
        }

        /// <summary>
        /// Returns the FRM set for the XiLogWMRChannel.
        /// </summary>
        public float FRM
        {
            get
            {
                return m_fltFRM;
            }
            set
            {
                m_fltFRM = value;
            }
        }

        /// <summary>
        /// Returns the Meter Flow Index set for the XiLogWMRChannel.
        /// </summary>
        public long MeterFlowIndex
        {
            get
            {
                return m_intMeterFlowIndex;
            }
            set
            {
                m_intMeterFlowIndex = value;
            }
        }

        /// <summary>
        /// FCAL is neither saved nor loaded by this class, so a value set here is lost after an XML
        /// round trip.
        /// </summary>
        private float m_fltFCAL;
        /// <summary>
        /// Returns the FCAL set for the XiLogWMRChannel.
        /// </summary>
        public float FCAL
        {
            get
            {
                return m_fltFCAL;
            }
            set
            {
                m_fltFCAL = value;
            }
        }

        /// <summary>
        /// Gets the logging function Configuration.
        /// </summary>
        /// <returns></returns>
        public override System.Type GetLoggingFunctionConfigType()
        {
            // The base class uses this type to build the logging function for this channel, which
            // allows a zero interval.
            return typeof(XiLogWMRLoggingFunctionConfig);
        }


        /// <summary>
        /// Load the configuration data present within XML node.
        /// This XML node will contain configuration information specific to the channel type.
        /// </summary>
        /// <param name="objChannelConfigNode">XML Node to load configuration data from.</param>
        /// <returns>Success of the operation.</returns>
        protected override bool LoadChannelXML(XmlElement objChannelConfigNode)
        {
            // Load base classes
            bool blnRetVal = base.LoadChannelXML(objChannelConfigNode);

            // GetElementsByTagName searches all descendants, so only the first WMRChannel found is
            // used and any others are ignored.
            XmlNodeList objChannelConfigNodeList = objChannelConfigNode.GetElementsByTagName("WMRChannel");
            // If WMRChannel is absent, the four values keep their current or default values, and
            // the base result is still returned.
            if (objChannelConfigNodeList.Count > 0)
            {
                FlashFire = PrimeWorks.CommonData.LoggerConfig.GetXMLAttributeInt(objChannelConfigNodeList[0], "FlashFire", "");
                PIR = PrimeWorks.CommonData.LoggerConfig.GetXMLAttributeDouble(objChannelConfigNodeList[0], "PIR", "");
                FRM = PrimeWorks.CommonData.LoggerConfig.GetXMLAttributeFloat(objChannelConfigNodeList[0], "FRM", "");
                // MeterFlowIndex is read as a double and cast to long, so any fraction is cut off,
                // for example 1234.9 gives 1234.
                MeterFlowIndex = (long)PrimeWorks.CommonData.LoggerConfig.GetXMLAttributeDouble(objChannelConfigNodeList[0], "MeterFlowIndex", "");
            }

            return blnRetVal;
        }


        /// <summary>
        /// Save the configuration data to a given XML node.
        /// This XML node will contain configuration information specific to the channel type.
        /// </summary>
        /// <param name="objChannelConfigElement">XmlElement node to save the data to.</param>
        /// <returns>Success of the operation.</returns>
        protected override bool SaveChannelXML(XmlElement objChannelConfigElement)
        {
            // The base writes its own section first and the WMRChannel child is appended after it.
            // Its return value is passed through unchanged.
            bool blnRetVal = base.SaveChannelXML(objChannelConfigElement);
            // Each save appends a new WMRChannel element, so saving twice into the same element
            // gives two children. The load only reads the first.
            XmlElement objElement = (XmlElement)objChannelConfigElement.AppendChild(base.XMLDocument.CreateElement("WMRChannel"));
            objElement.SetAttribute("FlashFire", FlashFire.ToString());
            // PIR and FRM use ToString() under the current culture, so a decimal comma can be
            // written on some systems. The loader must parse with the same culture.
            objElement.SetAttribute("PIR", PIR.ToString());
            objElement.SetAttribute("FRM", FRM.ToString());
            objElement.SetAttribute("MeterFlowIndex", MeterFlowIndex.ToString());

            return blnRetVal;
        }

        public override bool GetCustomChannelInfo(string strMessage, ref ArrayList arData)
        {
            bool blnRetVal = base.GetCustomChannelInfo(strMessage, ref arData);
            // The cast throws if this channel was built with no logger config or with a different
            // config type, even for messages other than the report.
            PrimeWorks.CommonData.DataUnitsEnum objDataUnits = (PrimeWorks.CommonData.DataUnitsEnum)((XiLogWMRLoggerConfig)this.LoggerConfig).FlowRateUnits;

            // Message names are matched in lower case, so the caller's casing does not matter.
            // Unknown messages return only the base result.
            switch (strMessage.ToLower())
            {
                case "getreportcontrols":
                    arData.Add(m_objResourceManager.GetString("srFlashFire"));
                    // Any non-zero FlashFire is shown as true, for example 2 gives "True".
                    arData.Add((FlashFire != 0).ToString());
                    arData.Add(m_objResourceManager.GetString("srPIR"));
                    // Under the PIR label, the value shown is GetFCal of FRM in the logger's flow
                    // rate units, to two decimals, followed by the litres-per-pulse text.
                    arData.Add(string.Format("{0} {1}",
                        XiLogWmrCalculations.GetFCal(FRM, objDataUnits).ToString("F2"),
                        m_objResourceManager.GetString("srLitresPulses")));
                    arData.Add(m_objResourceManager.GetString("srMeterFlowIndex"));
                    arData.Add(MeterFlowIndex.ToString());
                    // Returns true once the rows are added, whatever the base returned.
                    blnRetVal = true;
                    break;
            }

            return blnRetVal;
        }
    }
}
