using System;
using System.Collections;
using System.Xml;

using Valmebex.Logger.XiLog.Wmr.DB;

namespace WmrLoggerDB.Example
{
	/// <summary>
	/// Does the host's part: loads or makes a WMR logger configuration, prints its two reports
	/// and writes the configuration as XML on standard output.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// dotnet run --project example -- [CONFIG.xml]
		/// </summary>
		/// <param name="args">The configuration file to load, if any.</param>
		public static void Main(string[] args)
		{
			XiLogWMRLoggerConfig objLoggerConfig = new XiLogWMRLoggerConfig();
			if (args.Length > 0)
			{
				XmlDocument objDocument = new XmlDocument();
				objDocument.Load(args[0]);
				objLoggerConfig.LoadXML(objDocument);
			}
			else
			{
				// Channels A and B, as the host adds them.
				objLoggerConfig.Channels.Add(new XiLogWMRChannelConfig(objLoggerConfig));
				objLoggerConfig.Channels.Add(new XiLogWMRChannelConfig(objLoggerConfig));
			}

			ArrayList arRows = new ArrayList();
			objLoggerConfig.GetCustomLoggerInfo("GetReportSiteDetails", ref arRows);
			foreach (XiLogWMRChannelConfig objChannelConfig in objLoggerConfig.Channels)
			{
				objChannelConfig.GetCustomChannelInfo("GetReportControls", ref arRows);
			}
			for (int intRow = 0; intRow + 1 < arRows.Count; intRow += 2)
			{
				Console.WriteLine(arRows[intRow].ToString() == "" && arRows[intRow + 1].ToString() == ""
					? "" : string.Format("{0}: {1}", arRows[intRow], arRows[intRow + 1]));
			}

			XmlWriterSettings objSettings = new XmlWriterSettings();
			objSettings.Indent = true;
			using (XmlWriter objWriter = XmlWriter.Create(Console.Out, objSettings))
			{
				objLoggerConfig.SaveXML().Save(objWriter);
			}
			Console.WriteLine();
		}
	}
}
