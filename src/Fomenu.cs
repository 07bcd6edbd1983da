/*
 * Main menu window whose toolbar opens the QR code dialog, the about box and the error log viewer,
 * deletes the log file, or closes the form. The QR dialog is shown without waiting, while the
 * about box and log viewer are modal and disposed once they close. When the form is first shown it
 * adds a version label to the status line through AddStatusLineItem. That method puts a separator
 * before every label except the first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;
using Cobra.Util;

namespace QRTest
{
	/// <summary>
	///     The main menu form.
	/// </summary>
	public class Fomenu : BaseForm
	{
		#region Properties

		/// <summary>
		/// Source of the version number that Fomenu_Shown writes to the status line.
		/// </summary>
		private AboutInfo aboutInfo = new AboutInfo();
		private ToolStrip toolStrip1;
		private Panel panel6;
		private ToolStripButton makeQrCodeBtn;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton exitBtn;
		private ToolStripDropDownButton helpMenu;
		private ToolStripMenuItem aboutBtn;
		private ToolStripMenuItem logMenu;
		private ToolStripMenuItem openLogBtn;
		private ToolStripMenuItem deleteLogBtn;
		/// <summary>
		/// Items are appended here by AddStatusLineItem. The designer code adds none, so the strip
		/// starts empty.
		/// </summary>
		public StatusStrip StatusLine;
		private IContainer components = null;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="Fomenu" />.
		/// </summary>
		public Fomenu()
		{
			this.InitializeComponent();
		}

		#endregion
		#region Private methods

		/// <summary>
		///     Adds a new status line item to the end of the status line.
		/// </summary>
		/// <param name="text">
		///     The text displayed on the status line item.
		/// </param>
		/// <param name="icon">
		///     The icon.
		/// </param>
		/// <param name="name">
		///     The name of the status line item.
		/// </param>
		/// <param name="toolTipText">
		///     The tooltip for the status line item.
		/// </param>
		/// <returns>
		///     The status line item.
		/// </returns>
		private ToolStripStatusLabel AddStatusLineItem(string text, Image icon, string name, string toolTipText)
		{
			// A separator goes only between labels. With one label already present, adding another
			// gives label, separator, label. The first label on an empty strip gets no separator.
			if (this.StatusLine.Items.Count > 0)
			{
				ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
				this.StatusLine.Items.Add(toolStripSeparator);
			}
			ToolStripStatusLabel toolStripStatusLabel = new ToolStripStatusLabel(text, icon);
			toolStripStatusLabel.Name = name;
			if (!String.IsNullOrEmpty(toolTipText))
			{
				toolStripStatusLabel.ToolTipText = toolTipText;
			}
			// Padding is a struct, so the margin is copied, widened by 3 pixels on the left, and
			// assigned back. Changing Margin.Left in place would not compile.
			Padding padding = toolStripStatusLabel.Margin;
			padding.Left += 3;
			toolStripStatusLabel.Margin = padding;
			// The icon keeps its native size instead of being scaled to the strip. A null icon, as
			// Fomenu_Shown passes, gives a text-only label.
			toolStripStatusLabel.ImageScaling = ToolStripItemImageScaling.None;
			toolStripStatusLabel.ImageTransparentColor = Color.Black;
			toolStripStatusLabel.BackColor = Color.Transparent;
			this.StatusLine.Items.Add(toolStripStatusLabel);
			return (toolStripStatusLabel);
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
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Form components
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.makeQrCodeBtn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.helpMenu = new System.Windows.Forms.ToolStripDropDownButton();
			this.aboutBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.logMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openLogBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteLogBtn = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitBtn = new System.Windows.Forms.ToolStripButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.StatusLine = new System.Windows.Forms.StatusStrip();
			this.MainPanel.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainPanel
			// 
			this.MainPanel.BackgroundImage = global::QRTest.Properties.Resources.fomenu;
			this.MainPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.MainPanel.Controls.Add(this.StatusLine);
			this.MainPanel.Controls.Add(this.panel6);
			this.MainPanel.Controls.Add(this.toolStrip1);
			this.MainPanel.Location = new System.Drawing.Point(0, 56);
			this.MainPanel.Size = new System.Drawing.Size(404, 305);
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeQrCodeBtn,
            this.toolStripSeparator1,
            this.helpMenu,
            this.toolStripSeparator2,
            this.exitBtn});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(404, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// makeQrCodeBtn
			// 
			this.makeQrCodeBtn.Image = global::QRTest.Properties.Resources.makeQr;
			this.makeQrCodeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.makeQrCodeBtn.Name = "makeQrCodeBtn";
			this.makeQrCodeBtn.Size = new System.Drawing.Size(119, 22);
			this.makeQrCodeBtn.Text = "QR kód generálás";
			this.makeQrCodeBtn.Click += new System.EventHandler(this.makeQrCodeBtn_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// helpMenu
			// 
			this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutBtn,
            this.logMenu});
			this.helpMenu.Image = global::QRTest.Properties.Resources.help;
			this.helpMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Size = new System.Drawing.Size(63, 22);
			this.helpMenu.Text = "Súgó";
			// 
			// aboutBtn
			// 
			this.aboutBtn.Image = global::QRTest.Properties.Resources.info;
			this.aboutBtn.Name = "aboutBtn";
			this.aboutBtn.Size = new System.Drawing.Size(129, 22);
			this.aboutBtn.Text = "Névjegy";
			this.aboutBtn.Click += new System.EventHandler(this.aboutBtn_Click);
			// 
			// logMenu
			// 
			this.logMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openLogBtn,
            this.deleteLogBtn});
			this.logMenu.Name = "logMenu";
			this.logMenu.Size = new System.Drawing.Size(129, 22);
			this.logMenu.Text = "Hibanapló";
			// 
			// openLogBtn
			// 
			this.openLogBtn.Image = global::QRTest.Properties.Resources.open;
			this.openLogBtn.Name = "openLogBtn";
			this.openLogBtn.Size = new System.Drawing.Size(193, 22);
			this.openLogBtn.Text = "Hibanapló megnyítása";
			this.openLogBtn.Click += new System.EventHandler(this.openLogBtn_Click);
			// 
			// deleteLogBtn
			// 
			this.deleteLogBtn.Image = global::QRTest.Properties.Resources.delete;
			this.deleteLogBtn.Name = "deleteLogBtn";
			this.deleteLogBtn.Size = new System.Drawing.Size(193, 22);
			this.deleteLogBtn.Text = "Hibanapló törlése";
			this.deleteLogBtn.Click += new System.EventHandler(this.deleteLogBtn_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// exitBtn
			// 
			this.exitBtn.Image = global::QRTest.Properties.Resources.end_of_program;
			this.exitBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.exitBtn.Name = "exitBtn";
			this.exitBtn.Size = new System.Drawing.Size(64, 22);
			this.exitBtn.Text = "Kilépés";
			this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(172)))), ((int)(((byte)(150)))));
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 25);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(404, 1);
			this.panel6.TabIndex = 20;
			// 
			// StatusLine
			// 
			this.StatusLine.Location = new System.Drawing.Point(0, 283);
			this.StatusLine.Name = "StatusLine";
			this.StatusLine.ShowItemToolTips = true;
			this.StatusLine.Size = new System.Drawing.Size(404, 22);
			this.StatusLine.TabIndex = 21;
			this.StatusLine.Text = "statusStrip1";
			// 
			// Fomenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(404, 361);
			this.MaximumSize = new System.Drawing.Size(420, 400);
			this.MinimumSize = new System.Drawing.Size(268, 95);
			this.Name = "Fomenu";
			this.Text = "Főmenü";
			this.Load += new System.EventHandler(this.Fomenu_Load);
			this.Shown += new System.EventHandler(this.Fomenu_Shown);
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		#region Event handlers

		/// <summary>
		///     The event is raised when the <see cref="Fomenu" /> form is loaded.
		/// </summary>
		/// <param name="sender">
		///     The source of the event.
		/// </param>
		/// <param name="e">
		///     A <see cref="EventArgs" /> that contains the event data.
		/// </param>
		private void Fomenu_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		///     The event is raised when the <see cref="Fomenu" /> form is displayed for the first time.
		/// </summary>
		/// <param name="sender">
		///     The source of the event.
		/// </param>
		/// <param name="e">
		///     A <see cref="EventArgs" /> that contains the event data.
		/// </param>
		private void Fomenu_Shown(object sender, EventArgs e)
		{
			// Fixed text; it is not read from the running process.
			string platform = "x86";

			// Shown fires once per form, so exactly one version label is added. Because the strip
			// is empty at this point, no separator precedes it.
			this.AddStatusLineItem(string.Format("Program verzió: {0} ({1})", this.aboutInfo.Version.ToString(), platform), null, "Version", "Termékverzió");
		}
		#endregion

		private void makeQrCodeBtn_Click(object sender, EventArgs e)
		{
			// Opened without an owner and without blocking, so the menu stays usable and several
			// dialogs can be open at once.
			QRDialog dialog = new QRDialog();
			dialog.Show();
		}

		private void aboutBtn_Click(object sender, EventArgs e)
		{
			// A form shown with ShowDialog is not disposed when it closes, so the using block
			// releases it.
			using (About frm = new About())
			{
				frm.ShowDialog();
			}
		}
		
		private void openLogBtn_Click(object sender, EventArgs e)
		{
			using (ErrorLogViewer logViewer = new ErrorLogViewer())
			{
				logViewer.ShowDialog(this);
			}
		}

		private void deleteLogBtn_Click(object sender, EventArgs e)
		{
			// The default button is No, so pressing Enter does not delete the log.
			if (CMessageBox.Show(this, "Müvelet indulhat?", String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, String.Empty) == DialogResult.No) return;
			string fileName = CApplicationContext.LogFileName;
			try
			{
				// A missing log file is not treated as an error; success is reported either way.
				if (File.Exists(fileName))
				{
					File.Delete(fileName);
				}
				CMessageBox.Success();
			}
			catch (Exception exception)
			{
				// Any failure from the delete is shown as a warning with the exception's message
				// instead of being rethrown.
				CMessageBox.Warning(this, exception.Message);
			}
		}

		private void exitBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
