/*
 * Drives the main menu through its real controls and checks what each job shows or changes. Each
 * test gets a fresh, shown menu and no error log, and disposal closes every open form and removes
 * the log again. Modal windows block the click that opens them, so Answer acts on them from a
 * timer that still ticks inside their message loop. Item and Find locate controls by name, and
 * Press reads and answers message boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cobra.Context;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QRTest.Tests
{
	/// <summary>
	///     The jobs of the main menu, clicked as a user would.
	/// </summary>
	public class FomenuTests : IDisposable
	{
		#region Properties

		private readonly Fomenu menu = new Fomenu();
		private readonly string logFileName = CApplicationContext.LogFileName;

		#endregion

		#region Constructors

		public FomenuTests()
		{
			File.Delete(this.logFileName);
			this.menu.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			// The list is copied first, because disposing a form removes it from OpenForms while
			// it is being enumerated.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
			File.Delete(this.logFileName);
		}

		#endregion

		#region Helpers

		private static ToolStripItem Item(Fomenu menu, string name)
		{
			return Item(((ToolStrip)menu.MainPanel.Controls["toolStrip1"]).Items, name);
		}

		/// <summary>
		/// Depth-first: an item's own name is checked before its drop-down items, and the first
		/// match wins; null if no item matches.
		/// </summary>
		private static ToolStripItem Item(ToolStripItemCollection items, string name)
		{
			foreach (ToolStripItem item in items)
			{
				ToolStripItem found = item.Name == name ? item : item is ToolStripDropDownItem ? Item(((ToolStripDropDownItem)item).DropDownItems, name) : null;
				if (found != null)
					return found;
			}
			return null;
		}

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches all descendants; throws if no control has the name.
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		///     Runs the click and hands each form that opens meanwhile, in turn, to the next handler.
		/// </summary>
		private static void Answer(Action click, params Action<Form>[] handlers)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
			// Forms already open before the click are counted as handled, so only newly opened
			// windows reach a handler.
			List<Form> handled = Application.OpenForms.Cast<Form>().ToList();
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += (s, e) =>
				{
					// The newest visible unhandled form is taken, so a box opened from a dialog is
					// answered before the dialog itself.
					Form form = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible && !handled.Contains(f));
					if (form == null || queue.Count == 0)
						return;
					handled.Add(form);
					queue.Dequeue()(form);
				};
				timer.Start();
				click();
			}
			// Fails when a handler never got a form, for example when an expected box did not
			// appear.
			Assert.Empty(queue);
		}

		/// <summary>
		///     Answers a message box with the button of that text, after keeping its text.
		/// </summary>
		private static Action<Form> Press(string button, List<string> texts)
		{
			return box =>
			{
				// The text is read by reflection because the box form keeps it in a non-public
				// field; a missing field ends in a NullReferenceException.
				texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
			};
		}

		#endregion

		#region Tests

		[Fact]
		public void StatusLineShowsVersion()
		{
			Assert.Equal("Program verzió: " + typeof(Fomenu).Assembly.GetName().Version + " (x86)", this.menu.StatusLine.Items["Version"].Text);
		}

		[Fact]
		public void AboutShowsNameAndVersionModal()
		{
			string texts = null;
			bool modal = false;
			Answer(Item(this.menu, "aboutBtn").PerformClick, about =>
			{
				modal = about is About && about.Modal;
				texts = String.Join("|", about.Controls.Find("MainPanel", false)[0].Controls.Cast<Control>().Select(c => c.Text));
				about.Close();
			});
			Assert.True(modal);
			Assert.Contains("QRTest", texts);
			Assert.Contains(typeof(Fomenu).Assembly.GetName().Version.ToString(), texts);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void LogViewerShowsLogAtLastEntry(bool logExists)
		{
			string log = "Time: 2026.12.01 10:00\r\nMessage: első\r\nTime: 2026.12.02 11:00\r\nMessage: második\r\n";
			if (logExists)
				File.WriteAllText(this.logFileName, log);
			string text = null, label = null;
			int selection = -1;
			Answer(Item(this.menu, "openLogBtn").PerformClick, viewer =>
			{
				// Pending messages run first, so the viewer has finished loading the log before
				// its controls are read.
				Application.DoEvents();
				TextBox memoBox = Find<TextBox>(viewer, "memoBox");
				text = memoBox.Text;
				selection = memoBox.SelectionStart;
				label = Find<Label>(viewer, "fileNameLabel").Text;
				viewer.Close();
			});
			Assert.Equal(logExists ? log : String.Empty, text);
			// The caret is expected at the last entry: with this log the second "Time: " starts at
			// 24 + 15 = 39; without a file it stays at 0.
			Assert.Equal(logExists ? log.LastIndexOf("Time: ") : 0, selection);
			Assert.Equal(this.logFileName, label);
		}

		[Theory]
		[InlineData("Yes", false)]
		[InlineData("No", true)]
		public void DeleteLogAsksFirst(string answer, bool kept)
		{
			File.WriteAllText(this.logFileName, "Time: 2026.12.01 10:00\r\n");
			List<string> texts = new List<string>();
			bool defaultNo = false;
			Action<Form> question = box =>
			{
				// The focused button of a fresh box is its default button.
				defaultNo = box.ActiveControl.Text == "No";
				Press(answer, texts)(box);
			};
			// Answering No leaves only the question; Yes deletes the file and then shows a success
			// box to close.
			if (kept)
				Answer(Item(this.menu, "deleteLogBtn").PerformClick, question);
			else
				Answer(Item(this.menu, "deleteLogBtn").PerformClick, question, Press("OK", texts));
			Assert.True(defaultNo);
			Assert.Contains("Müvelet indulhat?", texts[0]);
			Assert.Equal(kept, File.Exists(this.logFileName));
			if (!kept)
				Assert.Contains("sikeres", texts[1]);
		}

		[Fact]
		public void ExitEndsProgram()
		{
			Form started = null;
			// Runs the real entry point, whose message loop returns only when the started menu
			// closes.
			Answer(() => typeof(Fomenu).Assembly.EntryPoint.Invoke(null, null), form =>
			{
				started = form;
				Item((Fomenu)form, "exitBtn").PerformClick();
			});
			Assert.True(started.IsDisposed);
		}

		[Fact]
		public void QRDialogsEncodeTheirText()
		{
			// The dialogs open without blocking, so no Answer is needed and both stay open
			// together.
			Item(this.menu, "makeQrCodeBtn").PerformClick();
			Item(this.menu, "makeQrCodeBtn").PerformClick();
			QRDialog[] dialogs = Application.OpenForms.OfType<QRDialog>().ToArray();
			Assert.Equal(2, dialogs.Length);
			for (int i = 0; i < 2; i++)
			{
				Find<TextBox>(dialogs[i], "textBox").Text = "Helló, világ " + i;
				Find<Button>(dialogs[i], "generateBtn").PerformClick();
			}
			for (int i = 0; i < 2; i++)
			{
				Bitmap image = (Bitmap)Find<PictureBox>(dialogs[i], "pictureBox").Image;
				// Decoding each image shows that every dialog encoded its own text.
				Assert.Equal("Helló, világ " + i, new ZXing.BarcodeReader().Decode(image).Text);
			}
		}

		[Fact]
		public void QRDialogWarnsOnEmptyText()
		{
			Item(this.menu, "makeQrCodeBtn").PerformClick();
			QRDialog dialog = Application.OpenForms.OfType<QRDialog>().Single();
			List<string> texts = new List<string>();
			Answer(Find<Button>(dialog, "generateBtn").PerformClick, Press("OK", texts));
			Assert.Contains("szöveg", texts[0]);
			// The click removes any old image before checking the text, so an empty text leaves no
			// image.
			Assert.Null(Find<PictureBox>(dialog, "pictureBox").Image);
		}

		#endregion
	}
}
