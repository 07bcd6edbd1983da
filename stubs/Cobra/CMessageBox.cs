// Stand-in for the maker's Cobra library (not to be had): only the members that QRTest calls.
using System;
using System.Windows.Forms;

namespace Cobra.Util
{
	/// <summary>
	///     Message boxes of the program.
	/// </summary>
	public static class CMessageBox
	{
		#region Public methods

		/// <summary>
		///     Shows a message box and returns the user's answer.
		/// </summary>
		/// <param name="details">
		///     More text under the message; empty for none.
		/// </param>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string details)
		{
			if (!String.IsNullOrEmpty(details))
				text += Environment.NewLine + Environment.NewLine + details;
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}

		/// <summary>
		///     Tells the user that the operation succeeded.
		/// </summary>
		public static void Success()
		{
			MessageBox.Show("A művelet sikeresen befejeződött.", "Információ", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		///     Shows a warning.
		/// </summary>
		public static void Warning(IWin32Window owner, string text)
		{
			MessageBox.Show(owner, text, "Figyelmeztetés", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		#endregion
	}
}
