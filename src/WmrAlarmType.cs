/*
 * Wraps one logger alarm kind and converts between alarm kinds and their localized display text.
 * GetDescription maps each kind to a string in the WmrLoggerDB.Language resources. ToString and
 * Description both return that text for the wrapped kind. Parse goes the other way by comparing an
 * input string against every kind's text in turn. Because the lookups use the current UI culture,
 * text and parsing both follow whatever culture the calling thread has.
 */
using System;
using System.Reflection;
using System.Resources;


namespace Valmebex.Logger.XiLog.Wmr.DB
{
    /// <summary>
    /// Represents an alarm type.
    /// </summary>
    public class WmrAlarmType
    {
        /// <summary>
        /// One static ResourceManager is shared by every instance; GetString resolves names against
        /// the current UI culture, so the same alarm can read differently on threads with different
        /// UI cultures.
        /// </summary>
        private static ResourceManager resourceManager = new ResourceManager("WmrLoggerDB.Language", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Assigned only by the constructor, so an instance never changes its alarm kind.
        /// </summary>
        private WmrAlarmEnum m_enWmrAlarm;

        /// <summary>
        /// Members take the default values 0 to 10 in declaration order, so High_Alarm_A is 0 and
        /// Alarm_Cleared is 10; reordering members changes the number behind each one.
        /// </summary>
        public enum WmrAlarmEnum
        {
            /// <summary>
            /// High alarm on channel A.
            /// </summary>
            High_Alarm_A,

            /// <summary>
            /// Low alarm on channel A.
            /// </summary>
            Low_Alarm_A,

            /// <summary>
            /// High alarm on channel B.
            /// </summary>
            High_Alarm_B,

            /// <summary>
            /// Low alarm on channel B.
            /// </summary>
            Low_Alarm_B,

            /// <summary>
            /// Battery alarm
            /// </summary>
            Battery_Alarm,

            /// <summary>
            /// Cable cut alarm
            /// </summary>
            Cable_Cut_Alarm,

            /// <summary>
            /// Door alarm
            /// </summary>
            Door_Alarm,
          
            /// <summary>
            /// Remaining credit is below set level
            /// </summary>
            Credit_Alarm,

            /// <summary>
            /// External power loss alarm
            /// </summary>
            Ext_Power_Alarm,

            /// <summary>
            /// The logger has been set to commissioning mode
            /// </summary>
            Commissioning_Alarm,

            /// <summary>
            /// All alarms have been cleared by the user.
            /// </summary>
            Alarm_Cleared,
        }

        public WmrAlarmType.WmrAlarmEnum WmrAlarm
        {
            get
            {
                return m_enWmrAlarm;
            }
        }

        public string Description
        {
            get
            {
                return this.ToString();
            }
        }

        public WmrAlarmType(WmrAlarmEnum a_enWmrAlarm)
        {
            m_enWmrAlarm = a_enWmrAlarm;
        }

        public static string GetDescription(WmrAlarmEnum a_enWmrAlarm)
        {
            // Stays empty only for a value outside the eleven members, such as (WmrAlarmEnum)42,
            // because the switch has a case for every declared member.
            string strReturnValue = "";
            switch (a_enWmrAlarm)
            {
                case WmrAlarmEnum.Battery_Alarm:
                    strReturnValue = resourceManager.GetString("srBatteryAlarm");
                    break;
                case WmrAlarmEnum.Cable_Cut_Alarm:
                    strReturnValue = resourceManager.GetString("srCableCut");
                    break;
                case WmrAlarmEnum.Commissioning_Alarm:
                    strReturnValue = resourceManager.GetString("srCommissioningAlarm");
                    break;
                case WmrAlarmEnum.Credit_Alarm:
                    strReturnValue = resourceManager.GetString("srCreditAlarm");
                    break;
                case WmrAlarmEnum.Door_Alarm:
                    strReturnValue = resourceManager.GetString("srDoorAlarm");
                    break;
                case WmrAlarmEnum.Ext_Power_Alarm:
                    strReturnValue = resourceManager.GetString("srExtPowerAlarm");
                    break;
                case WmrAlarmEnum.High_Alarm_A:
                    strReturnValue = resourceManager.GetString("srHighAlarmA");
                    break;
                case WmrAlarmEnum.High_Alarm_B:
                    strReturnValue = resourceManager.GetString("srHighAlarmB");
                    break;
                case WmrAlarmEnum.Low_Alarm_A:
                    strReturnValue = resourceManager.GetString("srLowAlarmA");
                    break;
                case WmrAlarmEnum.Low_Alarm_B:
                    strReturnValue = resourceManager.GetString("srLowAlarmB");
                    break;
                case WmrAlarmEnum.Alarm_Cleared:
                    strReturnValue = resourceManager.GetString("srAlarmCleared");
                    break;
            }
            return strReturnValue;
        }

        public static WmrAlarmEnum Parse(string a_strAlarmType)
        {
            WmrAlarmEnum[] arAlarmType = (WmrAlarmEnum[])Enum.GetValues(typeof(WmrAlarmEnum));
            foreach (WmrAlarmEnum enWmrAlarm in arAlarmType)
            {
                // The comparison ignores case by upper-casing both sides in the current culture,
                // so "door alarm" matches the same text as "Door Alarm"; a null argument throws
                // NullReferenceException.
                if (GetDescription(enWmrAlarm).ToUpper() == a_strAlarmType.ToUpper())
                {
                    return enWmrAlarm;
                }
            }
            // When no description matches, Battery_Alarm is returned, so the return value alone
            // does not show whether the input was recognised.
            return WmrAlarmEnum.Battery_Alarm;
        }

        public static WmrAlarmEnum[] GetAllAlarms()
        {
            // Enum.GetValues builds a new array on each call, ordered by value, which here is
            // declaration order.
            return (WmrAlarmEnum[])Enum.GetValues(typeof(WmrAlarmEnum));
        }
        
        /// <summary>
        /// Returns a string representation of this class.
        /// </summary>
        public override string ToString() 
        {
            return GetDescription(m_enWmrAlarm);
        }
    }
}
