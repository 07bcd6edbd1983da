using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Context;

namespace QRTest
{
	/// <summary>
	///     The error log viewer form.
	/// </summary>
	public class ErrorLogViewer : ViewerBase
	{
		#region Properties

		private TextBox memoBox;
		private Label fileNameLabel;
		private IContainer components = null;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="ErrorLogViewer" />.
		/// </summary>
		public ErrorLogViewer()
		{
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
			this.memoBox = new System.Windows.Forms.TextBox();
			this.fileNameLabel = new System.Windows.Forms.Label();
			this.DataPanel.SuspendLayout();
			this.FunctionPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataPanel
			// 
			this.DataPanel.Controls.Add(this.memoBox);
			this.DataPanel.Size = new System.Drawing.Size(854, 516);
			// 
			// FunctionPanel
			// 
			this.FunctionPanel.Controls.Add(this.fileNameLabel);
			this.FunctionPanel.Location = new System.Drawing.Point(0, 516);
			this.FunctionPanel.Size = new System.Drawing.Size(854, 39);
			this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
			this.FunctionPanel.Controls.SetChildIndex(this.fileNameLabel, 0);
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Location = new System.Drawing.Point(761, 1);
			// 
			// MainPanel
			// 
			this.MainPanel.Location = new System.Drawing.Point(0, 56);
			this.MainPanel.Size = new System.Drawing.Size(854, 555);
			// 
			// memoBox
			// 
			this.memoBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.memoBox.Location = new System.Drawing.Point(0, 0);
			this.memoBox.Multiline = true;
			this.memoBox.Name = "memoBox";
			this.memoBox.ReadOnly = true;
			this.memoBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.memoBox.Size = new System.Drawing.Size(854, 516);
			this.memoBox.TabIndex = 1;
			this.memoBox.WordWrap = false;
			// 
			// fileNameLabel
			// 
			this.fileNameLabel.AutoSize = true;
			this.fileNameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.fileNameLabel.Location = new System.Drawing.Point(12, 17);
			this.fileNameLabel.Name = "fileNameLabel";
			this.fileNameLabel.Size = new System.Drawing.Size(35, 13);
			this.fileNameLabel.TabIndex = 7;
			this.fileNameLabel.Text = "label1";
			// 
			// ErrorLogViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(854, 611);
			this.MinimumSize = new System.Drawing.Size(268, 95);
			this.Name = "ErrorLogViewer";
			this.Text = "Hibanapló";
			this.Load += new System.EventHandler(this.ErrorLogViewer_Load);
			this.Shown += new System.EventHandler(this.ErrorLogViewer_Shown);
			this.DataPanel.ResumeLayout(false);
			this.DataPanel.PerformLayout();
			this.FunctionPanel.ResumeLayout(false);
			this.FunctionPanel.PerformLayout();
			this.ButtonsPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Event handlers

		/// <summary>
		///     The event is raised when the <see cref="ErrorLogViewer" /> form loaded.
		/// </summary>
		/// <param name="sender">
		///     The source of the event.
		/// </param>
		/// <param name="e">
		///     A <see cref="EventArgs" /> that contains the event data.
		/// </param>
		private void ErrorLogViewer_Load(object sender, EventArgs e)
		{
			// Clears the box first so a missing log file leaves it empty rather than showing
			// designer text.
			this.memoBox.Text = String.Empty;
			// Shows the log path even when the file cannot be read, so the user can see which file
			// was tried.
			this.fileNameLabel.Text = CApplicationContext.LogFileName;
			try
			{
				// Reads the whole file at once; a missing file is not an error and leaves the box
				// empty.
				this.memoBox.Text = File.ReadAllText(CApplicationContext.LogFileName);
			}
			catch (FileNotFoundException) { }
			catch (Exception exception)
			{
				// Any other read failure is shown in the box in place of the log, as type, message
				// and source lines.
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.AppendLine("Type: " + exception.GetType().ToString());
				stringBuilder.AppendLine("Message: " + exception.Message);
				stringBuilder.AppendLine("Source: " + exception.Source);
				this.memoBox.Text = stringBuilder.ToString();
			}
		}

		/// <summary>
		///     The event is raised when the <see cref="ErrorLogViewer" /> form is displayed for the first time.
		/// </summary>
		/// <param name="sender">
		///     The source of the event.
		/// </param>
		/// <param name="e">
		///     A <see cref="EventArgs" /> that contains the event data.
		/// </param>
		private void ErrorLogViewer_Shown(object sender, EventArgs e)
		{
			// Scrolls to the end first so the view lands at the bottom even when no entry marker
			// is found.
			this.memoBox.SelectionStart = this.memoBox.TextLength;
			this.memoBox.ScrollToCaret();
			// Finds the start of the last entry, assuming each entry begins with "Time: ", so that
			// entry is brought into view.
			int startIndex = this.memoBox.Text.LastIndexOf("Time: ");
			if (startIndex >= 0)
			{
				this.memoBox.SelectionStart = startIndex;
				this.memoBox.ScrollToCaret();
			}
		}

		#endregion
	}
}
