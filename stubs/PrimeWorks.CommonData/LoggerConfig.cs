// Stands in for the base library PrimeWorks.CommonData that the host program hands in.
using System;
using System.Collections;
using System.Xml;

namespace PrimeWorks.CommonData
{
	/// <summary>
	/// The configuration of a logger and its channels, with its XML save and load.
	/// </summary>
	public class LoggerConfig
	{
		#region Variable Declarations
		private string m_strSoftwareVersion = "";
		private string m_strSiteName = "";
		private string m_strVirtualSiteName = "";
		private ArrayList m_arChannels = new ArrayList();
		private XmlDocument m_objXMLDocument;
		#endregion


		#region Properties
		/// <summary>
		/// The software version of the logger.
		/// </summary>
		public string SoftwareVersion
		{
			get { return m_strSoftwareVersion; }
			set { m_strSoftwareVersion = value; }
		}


		/// <summary>
		/// The name of the site the logger is on.
		/// </summary>
		public string SiteName
		{
			get { return m_strSiteName; }
			set { m_strSiteName = value; }
		}


		/// <summary>
		/// The name of the virtual site of the logger's second meter.
		/// </summary>
		public string VirtualSiteName
		{
			get { return m_strVirtualSiteName; }
			set { m_strVirtualSiteName = value; }
		}


		/// <summary>
		/// The logger family, which names the configuration's XML element.
		/// </summary>
		public string LoggerFamily
		{
			get { return GetType().Name; }
		}


		/// <summary>
		/// The channel configurations of the logger.
		/// </summary>
		public ArrayList Channels
		{
			get { return m_arChannels; }
		}


		/// <summary>
		/// The document being saved or loaded.
		/// </summary>
		public XmlDocument XMLDocument
		{
			get { return m_objXMLDocument; }
		}
		#endregion


		/// <summary>
		/// Gets the channel configuration type of this logger.
		/// </summary>
		/// <returns>A type derived from ChannelConfig.</returns>
		public virtual Type GetChannelConfigType()
		{
			return typeof(ChannelConfig);
		}


		/// <summary>
		/// Saves the configuration and its channels into a new document.
		/// </summary>
		/// <returns>The document, whose root element is named after LoggerFamily.</returns>
		public XmlDocument SaveXML()
		{
			m_objXMLDocument = new XmlDocument();
			XmlElement objLoggerConfigElement = (XmlElement)m_objXMLDocument.AppendChild(m_objXMLDocument.CreateElement(LoggerFamily));
			SaveXMLLoggerConfigSection(objLoggerConfigElement);
			foreach (ChannelConfig objChannelConfig in m_arChannels)
			{
				objChannelConfig.SaveXML((XmlElement)objLoggerConfigElement.AppendChild(m_objXMLDocument.CreateElement("Channel")));
			}
			return m_objXMLDocument;
		}


		/// <summary>
		/// Loads the configuration from a document. The channels are rebuilt only from a document
		/// of this logger family.
		/// </summary>
		/// <param name="a_objXMLDocument">The document to load.</param>
		public void LoadXML(XmlDocument a_objXMLDocument)
		{
			m_objXMLDocument = a_objXMLDocument;
			XmlElement objLoggerConfigNode = a_objXMLDocument.DocumentElement;
			LoadXMLLoggerConfigSection(objLoggerConfigNode);
			if (objLoggerConfigNode.Name == LoggerFamily)
			{
				m_arChannels.Clear();
				foreach (XmlElement objChannelNode in objLoggerConfigNode.SelectNodes("Channel"))
				{
					ChannelConfig objChannelConfig = (ChannelConfig)Activator.CreateInstance(GetChannelConfigType(), this);
					objChannelConfig.LoadXML(objChannelNode);
					m_arChannels.Add(objChannelConfig);
				}
			}
		}


		/// <summary>
		/// Save the configuration settings into the LoggerConfig Section.
		/// </summary>
		/// <param name="objLoggerConfigElement">The Logger ConfigElement to save to.</param>
		protected virtual void SaveXMLLoggerConfigSection(XmlElement objLoggerConfigElement)
		{
			objLoggerConfigElement.SetAttribute("SiteName", SiteName);
			objLoggerConfigElement.SetAttribute("VirtualSiteName", VirtualSiteName);
			objLoggerConfigElement.SetAttribute("SoftwareVersion", SoftwareVersion);
		}


		/// <summary>
		/// Load the configuration settings for the LoggerConfig Node.
		/// </summary>
		/// <param name="objLoggerConfigNode">The LoggerConfig Node to load from.</param>
		protected virtual void LoadXMLLoggerConfigSection(XmlElement objLoggerConfigNode)
		{
			SiteName = GetXMLAttributeString(objLoggerConfigNode, "SiteName", "");
			VirtualSiteName = GetXMLAttributeString(objLoggerConfigNode, "VirtualSiteName", "");
			SoftwareVersion = GetXMLAttributeString(objLoggerConfigNode, "SoftwareVersion", "");
		}


		/// <summary>
		/// Adds the rows of a report of the logger.
		/// </summary>
		/// <param name="strMessage">Name of the report.</param>
		/// <param name="arData">Rows to add to.</param>
		/// <returns>If the report was added.</returns>
		public virtual bool GetCustomLoggerInfo(string strMessage, ref ArrayList arData)
		{
			return false;
		}


		#region XML Attribute Readers
		// Each reader gives the attribute's text, or the default where the attribute is missing,
		// empty or does not parse. Numbers are parsed in the current culture, as the saves write
		// them, and a default of "" means 0 or false.

		/// <summary>
		/// Reads an attribute as text.
		/// </summary>
		public static string GetXMLAttributeString(XmlNode a_objNode, string a_strName, string a_strDefault)
		{
			XmlAttribute objAttribute = a_objNode.Attributes[a_strName];
			return (objAttribute == null || objAttribute.Value == "") ? a_strDefault : objAttribute.Value;
		}


		/// <summary>
		/// Reads an attribute as a value that parses from text.
		/// </summary>
		private static T GetXMLAttribute<T>(XmlNode a_objNode, string a_strName, string a_strDefault) where T : IParsable<T>
		{
			T objValue;
			if (!T.TryParse(GetXMLAttributeString(a_objNode, a_strName, a_strDefault), null, out objValue))
			{
				T.TryParse(a_strDefault, null, out objValue);
			}
			return objValue;
		}


		/// <summary>
		/// Reads an attribute as an int.
		/// </summary>
		public static int GetXMLAttributeInt(XmlNode a_objNode, string a_strName, string a_strDefault)
		{
			return GetXMLAttribute<int>(a_objNode, a_strName, a_strDefault);
		}


		/// <summary>
		/// Reads an attribute as a double.
		/// </summary>
		public static double GetXMLAttributeDouble(XmlNode a_objNode, string a_strName, string a_strDefault)
		{
			return GetXMLAttribute<double>(a_objNode, a_strName, a_strDefault);
		}


		/// <summary>
		/// Reads an attribute as a float.
		/// </summary>
		public static float GetXMLAttributeFloat(XmlNode a_objNode, string a_strName, string a_strDefault)
		{
			return GetXMLAttribute<float>(a_objNode, a_strName, a_strDefault);
		}


		/// <summary>
		/// Reads an attribute as a byte.
		/// </summary>
		public static byte GetXMLAttributeByte(XmlNode a_objNode, string a_strName, string a_strDefault)
		{
			return GetXMLAttribute<byte>(a_objNode, a_strName, a_strDefault);
		}


		/// <summary>
		/// Reads an attribute as a bool, from a default given as text.
		/// </summary>
		public static bool GetXMLAttributeBoolean(XmlNode a_objNode, string a_strName, string a_strDefault)
		{
			return GetXMLAttribute<bool>(a_objNode, a_strName, a_strDefault);
		}


		/// <summary>
		/// Reads an attribute as a bool.
		/// </summary>
		public static bool GetXMLAttributeBool(XmlNode a_objNode, string a_strName, bool a_blnDefault)
		{
			return GetXMLAttributeBoolean(a_objNode, a_strName, a_blnDefault.ToString());
		}
		#endregion
	}
}
