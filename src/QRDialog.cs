using System;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Util;
using QRCoder;

namespace QRTest
{
	/// <summary>
	///     The QR code generation dialog.
	/// </summary>
	public class QRDialog : BaseForm
	{
		#region Properties

		private TextBox textBox;
		private Button generateBtn;
		private PictureBox pictureBox;

		#endregion

		#region Constructors

		/// <summary>
		///     The constructor of the class <see cref="QRDialog" />.
		/// </summary>
		public QRDialog()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Form components

		/// <summary>
		///     Required method for Designer support - do not modify
		///     the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox = new System.Windows.Forms.TextBox();
			this.generateBtn = new System.Windows.Forms.Button();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.MainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainPanel
			// 
			this.MainPanel.Controls.Add(this.pictureBox);
			this.MainPanel.Controls.Add(this.generateBtn);
			this.MainPanel.Controls.Add(this.textBox);
			this.MainPanel.Location = new System.Drawing.Point(0, 56);
			this.MainPanel.Size = new System.Drawing.Size(404, 405);
			// 
			// textBox
			// 
			this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox.Location = new System.Drawing.Point(12, 12);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(299, 20);
			this.textBox.TabIndex = 0;
			// 
			// generateBtn
			// 
			this.generateBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.generateBtn.Location = new System.Drawing.Point(317, 10);
			this.generateBtn.Name = "generateBtn";
			this.generateBtn.Size = new System.Drawing.Size(75, 23);
			this.generateBtn.TabIndex = 1;
			this.generateBtn.Text = "Generálás";
			this.generateBtn.Click += new System.EventHandler(this.generateBtn_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox.Location = new System.Drawing.Point(12, 41);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(380, 352);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox.TabIndex = 2;
			this.pictureBox.TabStop = false;
			// 
			// QRDialog
			// 
			this.AcceptButton = this.generateBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(404, 461);
			this.MinimumSize = new System.Drawing.Size(268, 200);
			this.Name = "QRDialog";
			this.Text = "QR kód generálás";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.MainPanel.ResumeLayout(false);
			this.MainPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region Event handlers

		/// <summary>
		///     Shows the QR code of the text; an empty text gives a warning and no code.
		/// </summary>
		/// <param name="sender">
		///     The source of the event.
		/// </param>
		/// <param name="e">
		///     A <see cref="EventArgs" /> that contains the event data.
		/// </param>
		private void generateBtn_Click(object sender, EventArgs e)
		{
			// The old code goes first, so a failed try leaves none.
			System.Drawing.Image oldImage = this.pictureBox.Image;
			this.pictureBox.Image = null;
			if (oldImage != null)
				oldImage.Dispose();
			if (String.IsNullOrEmpty(this.textBox.Text))
			{
				CMessageBox.Warning(this, "Adja meg a kódolandó szöveget!");
				return;
			}
			using (QRCodeGenerator generator = new QRCodeGenerator())
			using (QRCodeData data = generator.CreateQrCode(this.textBox.Text, QRCodeGenerator.ECCLevel.Q))
			using (QRCode code = new QRCode(data))
			{
				this.pictureBox.Image = code.GetGraphic(10);
			}
		}

		#endregion
	}
}
