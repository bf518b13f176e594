using System;

namespace FrameworkStringLists
{
	/// <summary>
	/// What a list or panel is told when its source changed: refresh its entries.
	/// </summary>
	public enum NotificationCodeEnum
	{
		vncRefresh
	}
}
