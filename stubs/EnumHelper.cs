/*
 * Stand-in for the vendor's compatibility library, which is not served here: only the one member
 * that ENUMUtil calls, handing on to the framework's own Enum.GetNames.
 */
using System;

namespace Symbol.Extensions.Compatibility.System
{
	public static class EnumHelper
	{
		public static string[] GetNames(Type enumType)
		{
			return Enum.GetNames(enumType);
		}
	}
}
