using System.Drawing;

namespace VarCom10
{
	/// <summary>
	/// The back colour rule of fields that must be filled: an empty required field shows RequiredColor.
	/// </summary>
	internal static class RequiredField
	{
		public static readonly Color DefaultColor = Color.FromArgb(255, 255, 225);

		public static Color BackColorOf(bool required, bool empty, Color requiredColor, Color normal)
		{
			return required && empty ? (requiredColor.IsEmpty ? DefaultColor : requiredColor) : normal;
		}
	}
}
