using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyreZo.Tests
{
	/// <summary>
	/// Works a form as a user does: reads its controls and clicks its buttons.
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// Reads a private instance field declared on the object's own type by name. A wrong name
		/// makes GetField return null, and GetValue then throws.
		/// </summary>
		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static void Click(object owner, string name)
		{
			Click(Get<Control>(owner, name));
		}

		public static void Click(Control control)
		{
			// Calls the protected OnClick, which raises Click on any control type, including ones
			// with no PerformClick.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}
	}

	/// <summary>
	/// Answers each DisplayMessage that opens by pressing the button given (else its only one), and keeps its text;
	/// closes any other dialog with the answer given.
	/// </summary>
	sealed class MessageAnswerer : IDisposable
	{
		public readonly List<string> Texts = new List<string>();
		private readonly Timer timer = new Timer();

		/// <summary>
		/// A WinForms timer ticks on the UI thread, also while a modal dialog pumps messages. So it
		/// answers dialogs that block the test's call.
		/// </summary>
		public MessageAnswerer(DialogResult answer)
		{
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// Copies the open forms first, because clicking closes forms and changes
				// Application.OpenForms while it is looped over.
				foreach (Form form in new List<Form>(EnumerateForms()))
					if (form is DisplayMessage && form.Visible)
					{
						Button press = null;
						foreach (Control control in form.Controls)
						{
							if (control is Label)
								Texts.Add(control.Text);
							// The first button is pressed unless a button whose DialogResult
							// matches the answer is found later.
							if (control is Button && (press == null || ((Button)control).DialogResult == answer))
								press = (Button)control;
						}
						press.PerformClick();
					}
					else if (form.Modal && form.Visible)
						form.DialogResult = answer;
			};
			timer.Start();
		}

		private static IEnumerable<Form> EnumerateForms()
		{
			foreach (Form form in Application.OpenForms)
				yield return form;
		}

		public void Dispose()
		{
			// Stops answering. Dialogs opened after this are left for the test.
			timer.Dispose();
		}
	}
}
