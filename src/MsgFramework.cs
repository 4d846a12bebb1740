/*
 * Holds shared helpers for the message classes: a record for one tag access result, a Description
 * attribute that gives enum members alternative text, and ENUMUtil. ENUMUtil turns enum values
 * into that text, and turns text or numbers back into enum values.
 */
using System;
using System.Reflection;
using Symbol.Extensions.Compatibility;

namespace BELMEZA
{
	public class AccessOperation
	{
		public string opration;

		public string operationStatus;

		public string memoryBank;

		public string memoryBankData;

		public short wordsOperationSucceeded;

		public string BlockPermaLocakResult;
	}

	[System.AttributeUsage(System.AttributeTargets.Enum | System.AttributeTargets.Field)]
	internal class Description : System.Attribute 
	{ 
		public string Text;

		public Description(string text) 
		{
			Text = text;
		}
	}

	public static class ENUMUtil
	{
		public static string GetDescription (System.Enum en)
		{
			string description;

			// For an enum value with no named member, such as an undefined number, ToString gives
			// digits, GetMember finds nothing and the method falls back to that text.
			MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());

			if ((memInfo != null && memInfo.Length > 0))
			{
				System.Object[] attrs = memInfo[0].GetCustomAttributes(typeof(Description), false);

				if ((attrs != null && attrs.Length > 0))
				{
					description = ((Description)attrs[0]).Text;
				}
				else
				{
					description = en.ToString();
				};
			}
			else
			{
				description = en.ToString();
			};

			return description;
		}

		/// <summary>
		/// GetEnum created to take care of backword compitablity in cpp library.
		/// </summary>
		/// <param name="enumValS"></param>
		/// <returns></returns>
		public static ENUM_TRIGGER_ID getEnum(string enumValS)
		{
			switch((int)ASCIIUtil.ParseValueTypeFromString(enumValS,"int"))
			{
				case (int)ENUM_TRIGGER_ID.TRIGGER_PRESS:
					return ENUM_TRIGGER_ID.TRIGGER_PRESS;
				case (int)ENUM_TRIGGER_ID.TRIGGER_RELEASE:
					return ENUM_TRIGGER_ID.TRIGGER_RELEASE;
				// Any number other than the press or release code is treated as a press.
				default :
					return ENUM_TRIGGER_ID.TRIGGER_PRESS;
			}
		}

		public static T GetEnumFromString<T>(object value)
		{
			if (Enum.IsDefined(typeof(T), value))
			{
				return (T)Enum.Parse(typeof(T), value.ToString(), true);
			}

			// Reached when value is not a member name or defined number; each member's Description
			// text, or its name when it has none, is compared exactly, and the first match wins.
			foreach (string name in Symbol.Extensions.Compatibility.System.EnumHelper.GetNames(typeof(T)))
			{
				Enum enm = (Enum)Enum.Parse(typeof(T), name,false);
				if (value.ToString() == GetDescription(enm))
				{
					return (T)(object)enm;
				}
			}

			throw new ArgumentException("The value '" + value + "' does not match a valid enum name or description.");
		}
	}

}
