// Stands in for the base library PrimeWorks.CommonData that the host program hands in.
using System;
using System.Collections;
using System.Xml;

namespace PrimeWorks.CommonData
{
	/// <summary>
	/// The configuration of one channel of a logger.
	/// </summary>
	public class ChannelConfig
	{
		private LoggerConfig m_objLoggerConfig;
		private LoggingFunctionConfig m_objLoggingFunction;
		private XmlDocument m_objXMLDocument;


		/// <summary>
		/// Creates a channel that belongs to no logger.
		/// </summary>
		public ChannelConfig() : this(null)
		{
		}


		/// <summary>
		/// Creates a channel of the specified logger.
		/// </summary>
		/// <param name="a_objLoggerConfig">The logger the channel belongs to.</param>
		public ChannelConfig(LoggerConfig a_objLoggerConfig)
		{
			m_objLoggerConfig = a_objLoggerConfig;
			m_objLoggingFunction = (LoggingFunctionConfig)Activator.CreateInstance(GetLoggingFunctionConfigType(), this);
		}


		/// <summary>
		/// The logger the channel belongs to.
		/// </summary>
		public LoggerConfig LoggerConfig
		{
			get { return m_objLoggerConfig; }
		}


		/// <summary>
		/// The logging function of the channel.
		/// </summary>
		public LoggingFunctionConfig LoggingFunction
		{
			get { return m_objLoggingFunction; }
		}


		/// <summary>
		/// The document being saved.
		/// </summary>
		public XmlDocument XMLDocument
		{
			get { return m_objXMLDocument; }
		}


		/// <summary>
		/// Gets the logging function configuration type to build for this channel.
		/// </summary>
		/// <returns>A type derived from LoggingFunctionConfig.</returns>
		public virtual Type GetLoggingFunctionConfigType()
		{
			return typeof(LoggingFunctionConfig);
		}


		/// <summary>
		/// Saves the channel into its element of the logger's document.
		/// </summary>
		/// <param name="objChannelElement">The channel's element.</param>
		/// <returns>Success of the operation.</returns>
		internal bool SaveXML(XmlElement objChannelElement)
		{
			m_objXMLDocument = objChannelElement.OwnerDocument;
			return SaveChannelXML(objChannelElement);
		}


		/// <summary>
		/// Loads the channel from its element of a logger's document.
		/// </summary>
		/// <param name="objChannelElement">The channel's element.</param>
		/// <returns>Success of the operation.</returns>
		internal bool LoadXML(XmlElement objChannelElement)
		{
			return LoadChannelXML(objChannelElement);
		}


		/// <summary>
		/// Save the configuration data to a given XML node.
		/// </summary>
		/// <param name="objChannelConfigElement">XmlElement node to save the data to.</param>
		/// <returns>Success of the operation.</returns>
		protected virtual bool SaveChannelXML(XmlElement objChannelConfigElement)
		{
			XmlElement objElement = (XmlElement)objChannelConfigElement.AppendChild(m_objXMLDocument.CreateElement("LoggingFunction"));
			objElement.SetAttribute("Interval", m_objLoggingFunction.Interval.ToString());
			return true;
		}


		/// <summary>
		/// Load the configuration data present within XML node.
		/// </summary>
		/// <param name="objChannelConfigNode">XML Node to load configuration data from.</param>
		/// <returns>Success of the operation.</returns>
		protected virtual bool LoadChannelXML(XmlElement objChannelConfigNode)
		{
			XmlNode objNode = objChannelConfigNode.SelectSingleNode("LoggingFunction");
			if (objNode != null)
			{
				m_objLoggingFunction.Interval = LoggerConfig.GetXMLAttributeInt(objNode, "Interval", m_objLoggingFunction.Interval.ToString());
			}
			return true;
		}


		/// <summary>
		/// Adds the rows of a report of the channel.
		/// </summary>
		/// <param name="strMessage">Name of the report.</param>
		/// <param name="arData">Rows to add to.</param>
		/// <returns>If the report was added.</returns>
		public virtual bool GetCustomChannelInfo(string strMessage, ref ArrayList arData)
		{
			return false;
		}
	}
}
