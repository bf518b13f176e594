using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// Helpers for forms and dialogs.
	/// </summary>
	public static class GuiHelper
	{
		/// <summary>
		/// Translates the texts of a form or control: the designed texts stay (one language); the translators
		/// on it run, so their events reach the form.
		/// </summary>
		public static void TranslateComponent(Control component)
		{
			if (component == null)
				return;
			foreach (Control control in component.Controls)
			{
				TVTranslator translator = control as TVTranslator;
				if (translator != null)
					translator.Execute();
				else if (control.Controls.Count > 0)
					TranslateComponent(control);
			}
		}
	}
}
