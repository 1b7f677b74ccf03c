using System;
using System.Resources;
using System.Reflection;

namespace Valmebex.Logger.XiLog.Wmr.DB
{
	/// <summary>
	/// Contains the WMR message format strings.
	/// </summary>
	public class MessageFormat
	{
		#region Variable Declarations
		/// <summary>
		/// Descriptions are resolved through the current UI culture, and a missing key gives null
		/// rather than an exception.
		/// </summary>
		private static System.Resources.ResourceManager resourceManager
			= new ResourceManager("WmrLoggerDB.Language", Assembly.GetExecutingAssembly());
		/// <summary>
		/// This default is always overwritten, because the only constructor assigns the format.
		/// </summary>
		private MessageFormatEnum m_enMessageFormatEnum = MessageFormatEnum.TypeOne;
		#endregion


		#region Properties
		/// <summary>
		/// Wmr message format enumeration.
		/// </summary>
		public MessageFormatEnum enMessageFormat
		{
			// The property is read only, so a format fixed at construction cannot change
			// afterwards.
			get { return m_enMessageFormatEnum; }
		}
                

		/// <summary>
		/// Returns the description of the current message format.
		/// </summary>
		public string Description
		{
			get { return ToString(); }
		}


		/// <summary>
		/// Returns the long description of the current message format.
		/// </summary>
		public string LongDescription
		{
			get { return ToString(true); }
		}
		#endregion


		#region Enumeration
		/// <summary>
		/// List all the possible message formats of the WMR.
		/// </summary>
		public enum MessageFormatEnum
		{
			/// <summary>
			/// Message format type one.
			/// </summary>
			TypeOne = 1,


			/// <summary>
			/// Message format type two.
			/// </summary>
			TypeTwo = 2,


			/// <summary>
			/// Message format type three.
			/// </summary>
			TypeThree = 3,


			/// <summary>
			/// Message format type four.
			/// </summary>
			TypeFour = 4,


			/// <summary>
			/// Message format type five.
			/// </summary>
			TypeFive = 5,
		}
		#endregion



		/// <summary>
		/// Constructor method, sets message format enum.
		/// </summary>
		/// <param name="a_enMessageFormatEnum">Message format enumeration.</param>
		public MessageFormat(MessageFormatEnum a_enMessageFormatEnum)
		{
			m_enMessageFormatEnum = a_enMessageFormatEnum;
		}


		/// <summary>
		/// Creates an array of all the units.
		/// </summary>
		/// <returns>Aray of the units.</returns>
		public static MessageFormat[] GetUnits()
		{
			// A new array of new instances is built on every call, so callers may modify it
			// freely. The order follows the enum values.
			return new MessageFormat[] {
										   new MessageFormat(MessageFormatEnum.TypeOne), 
										   new MessageFormat(MessageFormatEnum.TypeTwo),
										   new MessageFormat(MessageFormatEnum.TypeThree), 
										   new MessageFormat(MessageFormatEnum.TypeFour),
										   new MessageFormat(MessageFormatEnum.TypeFive)
									   };
		}

		/// <summary>
		/// Returns the description of the specified MessageFormatEnum type.
		/// </summary>
		/// <param name="a_enMessageFormat">Message format to get.</param>
		/// <param name="a_blnLongDescription">If a longer version of the description should be returned.</param>
		/// <returns>Description of the message format.</returns>
		public static string GetDescription(MessageFormatEnum a_enMessageFormat, bool a_blnLongDescription)
		{
			string strDesctiption = "";
			// An undefined enum value matches no case and returns the empty string.
			switch (a_enMessageFormat)
			{
				case (MessageFormatEnum.TypeOne):
					// Each format has a short key and a key with a "Long" suffix, and a new format
					// needs both resource strings added.
					strDesctiption = a_blnLongDescription ? resourceManager.GetString("srTypeOneLong") : resourceManager.GetString("srTypeOne");
					break;
				case (MessageFormatEnum.TypeTwo):
					strDesctiption = a_blnLongDescription ? resourceManager.GetString("srTypeTwoLong") : resourceManager.GetString("srTypeTwo");
					break;
				case (MessageFormatEnum.TypeThree):
					strDesctiption = a_blnLongDescription ? resourceManager.GetString("srTypeThreeLong") : resourceManager.GetString("srTypeThree");
					break;
				case (MessageFormatEnum.TypeFour):
					strDesctiption = a_blnLongDescription ? resourceManager.GetString("srTypeFourLong") : resourceManager.GetString("srTypeFour");
					break;
				case (MessageFormatEnum.TypeFive):
					strDesctiption = a_blnLongDescription ? resourceManager.GetString("srTypeFiveLong") : resourceManager.GetString("srTypeFive");
					break;
			}

			return strDesctiption;
		}


		/// <summary>
		/// Creates a string describing the message format.
		/// </summary>
		/// <returns>String describing the message format.</returns>
		public override string ToString()
		{
			// The short form is the default, which keeps ToString and Description in agreement.
			return ToString(false);
		}


		/// <summary>
		/// Creates a string describing the message format.
		/// </summary>
		/// <param name="a_blnLongDescription">If a longer version of the description should be returned.</param>
		/// <returns>String describing the message format.</returns>
		public string ToString(bool a_blnLongDescription)
		{
			return GetDescription(m_enMessageFormatEnum, a_blnLongDescription);
		}
	}
}
