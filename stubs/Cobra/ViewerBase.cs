// Stand-in for the maker's Cobra library (not to be had): only the members that QRTest calls.
using System.Windows.Forms;

namespace Cobra.Base
{
	/// <summary>
	///     The base of viewer forms: a data panel and, under it, a function panel with a buttons panel.
	/// </summary>
	public class ViewerBase : BaseForm
	{
		#region Properties

		/// <summary>
		///     The panel of the viewed data.
		/// </summary>
		public Panel DataPanel;

		/// <summary>
		///     The panel under the data.
		/// </summary>
		public Panel FunctionPanel;

		/// <summary>
		///     The panel of the buttons, on the right of <see cref="FunctionPanel" />.
		/// </summary>
		public Panel ButtonsPanel;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="ViewerBase" />.
		/// </summary>
		public ViewerBase()
		{
			this.DataPanel = new Panel();
			this.DataPanel.Dock = DockStyle.Fill;
			this.DataPanel.Name = "DataPanel";
			this.FunctionPanel = new Panel();
			this.FunctionPanel.Dock = DockStyle.Bottom;
			this.FunctionPanel.Name = "FunctionPanel";
			this.ButtonsPanel = new Panel();
			this.ButtonsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.ButtonsPanel.Name = "ButtonsPanel";
			this.ButtonsPanel.Size = new System.Drawing.Size(93, 37);
			this.FunctionPanel.Controls.Add(this.ButtonsPanel);
			this.MainPanel.Controls.Add(this.DataPanel);
			this.MainPanel.Controls.Add(this.FunctionPanel);
		}

		#endregion
	}
}
