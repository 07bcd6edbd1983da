using System.ComponentModel;
using System.Windows.Forms;
using Cobra.Base;

namespace QRTest
{
	/// <summary>
	///     The about box.
	/// </summary>
	public class About : AboutBase
	{
		#region Properties

		private IContainer components = null;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="About" />.
		/// </summary>
		public About()
		{
			// Builds the designer components before the form is shown; Dispose relies on
			// components being set here.
			this.InitializeComponent();
		}

		#endregion

		#region Protected methods

		/// <summary>
		///     Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		///     True if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Disposes only the designer container on the managed path, then always defers to the
			// base class for the rest.
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Form components

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "About";
		}

		#endregion
	}
}
