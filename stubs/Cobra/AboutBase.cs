// Stand-in for the maker's Cobra library (not to be had): only the members that QRTest calls.
using System.Windows.Forms;
using Cobra.Util;

namespace Cobra.Base
{
	/// <summary>
	///     The about box: shows the name and version of the program.
	/// </summary>
	public class AboutBase : BaseForm
	{
		#region Properties

		private Label infoLabel;
		private Button okButton;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="AboutBase" />.
		/// </summary>
		public AboutBase()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Form components

		private void InitializeComponent()
		{
			AboutInfo aboutInfo = new AboutInfo(this.GetType().Assembly);
			this.infoLabel = new Label();
			this.okButton = new Button();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoLabel
			// 
			this.infoLabel.Location = new System.Drawing.Point(12, 12);
			this.infoLabel.Name = "infoLabel";
			this.infoLabel.Size = new System.Drawing.Size(276, 40);
			this.infoLabel.Text = aboutInfo.ProductName + "\r\nVerzió: " + aboutInfo.Version;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(213, 60);
			this.okButton.Name = "okButton";
			this.okButton.Text = "OK";
			// 
			// AboutBase
			// 
			this.MainPanel.Controls.Add(this.infoLabel);
			this.MainPanel.Controls.Add(this.okButton);
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
