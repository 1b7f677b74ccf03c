/*
 * Ties logging-function settings to an XiLogWMRChannelConfig and sets AllowZeroInterval to true
 * when each instance is constructed.
 */
namespace Valmebex.Logger.XiLog.Wmr.DB
{
    /// <summary>
    /// Summary description for XiLogWMRLoggingFunctionConfig.
    /// </summary>
    public class XiLogWMRLoggingFunctionConfig : PrimeWorks.CommonData.LoggingFunctionConfig
    {
        public XiLogWMRLoggingFunctionConfig(XiLogWMRChannelConfig a_objWMRChannelConfig) : base(a_objWMRChannelConfig) 
        {
            this.AllowZeroInterval = true;
        }
    }
}
