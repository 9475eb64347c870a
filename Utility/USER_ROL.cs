namespace Utility
{
	/// <summary>
	/// Роли пользователей.
	/// </summary>
	public enum USER_ROL
	{
		/// <summary>
		/// SimpleUser is first, so a default or zero value means an ordinary user.
		/// </summary>
		SimpleUser,			// обычный пользователь
		Developer,			// разработчик
		Manager				// менеджер
	}
}
