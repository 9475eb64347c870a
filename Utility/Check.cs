/*
 * Exposes three fixed status strings as static read-only properties; each getter returns the same
 * literal on every call, so callers can compare results against them.
 */
namespace Utility
{
	/// <summary>
	/// Пустышка
	/// </summary>
	public class Check
	{
        public static string Ok
        {
            get
            {
                return "Ok";
            }
        }

        public static string NotOk
        {
            get
            {
                return "Not Ok";
            }
        }

        public static string OnlyUserInfoFlag
        {
            get
            {
                return "OnlyUserInfoFlag";
            }
        }

	}
}
