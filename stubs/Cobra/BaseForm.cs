// Stand-in for the maker's Cobra library (not to be had): only the members that QRTest calls.
using System.Windows.Forms;

namespace Cobra.Base
{
	/// <summary>
	///     The base form: a blank 56 pixel header and the <see cref="MainPanel" /> under it.
	/// </summary>
	public class BaseForm : Form
	{
		#region Properties

		/// <summary>
		///     The panel that the derived form fills.
		/// </summary>
		public Panel MainPanel;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="BaseForm" />.
		/// </summary>
		public BaseForm()
		{
			this.MainPanel = new Panel();
			this.MainPanel.Dock = DockStyle.Fill;
			this.MainPanel.Name = "MainPanel";
			this.Padding = new Padding(0, 56, 0, 0);
			this.Controls.Add(this.MainPanel);
		}

		#endregion
	}
}
