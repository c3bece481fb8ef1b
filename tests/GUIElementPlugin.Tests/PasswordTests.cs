/*
 * Tests the password form by filling its private controls through Ui, then checks the critical
 * user data that a new DataHandler reads back. The fill helper turns protection on and sets the
 * user, old password, new password, confirmation, first question and its answer. Each refusal is
 * shown by the form staying open and by the message texts that MessageAnswerer collects.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CyreZo.Tests
{
	public class PasswordTests
	{
		private static void fill(FrmChPwd form, string user, string newPassword, string confirm, int question, string answer)
		{
			Ui.Get<CheckBox>(form, "chkEnablePwd").Checked = true;
			Ui.Get<TextBox>(form, "txtUsername").Text = user;
			// Copying the stored password into the old box lets the old-password check pass,
			// whatever an earlier test left stored.
			Ui.Get<TextBox>(form, "txtOld").Text = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails.UserPassword;
			Ui.Get<TextBox>(form, "txtNew").Text = newPassword;
			Ui.Get<TextBox>(form, "txtConfNew").Text = confirm;
			Ui.Get<FlexComboBox>(form, "flexComboBoxQ1").SelectedIndex = question;
			Ui.Get<TextBox>(form, "txtA1").Text = answer;
		}

		[Fact]
		public void ValidPasswordIsSavedAndOnlyItsQuestionsShownNextTime()
		{
			// A random password per run, so the read-back cannot match a value left by an earlier
			// run.
			string password = "pw" + Guid.NewGuid().ToString("N").Substring(0, 6);
			using (FrmChPwd form = new FrmChPwd())
			{
				form.Show();
				fill(form, "anna", password, password, 2, "Beetle");
				Ui.Click(form, "imgButtonOk");
				Assert.True(form.IsDisposed);
			}
			CriticalUserData read = new DataHandler(Application.StartupPath).CriticalDetails.UserSecurityDetails;
			Assert.True(read.UserPwdEnabled);
			Assert.Equal("anna", read.UserLoginID);
			Assert.Equal(password, read.UserPassword);
			// Index 2 of the question list is expected to be saved as YrFirstCar.
			Assert.Equal(Common.YrFirstCar, read.UserQues1);
			Assert.Equal("Beetle", read.UserAns1);

			using (FrmChPwd form = new FrmChPwd())
			{
				form.Show();
				// Even though a password is now stored, the old box is expected to open empty, and
				// the first question is expected to show the saved one.
				Assert.Equal("", Ui.Get<TextBox>(form, "txtOld").Text);
				Assert.Equal(Common.YrFirstCar, ((FlexListItem)Ui.Get<FlexComboBox>(form, "flexComboBoxQ1").SelectedItem).ItemValue);
			}
		}

		[Fact]
		public void InvalidInputIsRefusedWithItsMessageAndNothingSaved()
		{
			string saved = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails.UserLoginID;
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				// Each input breaks one rule: an empty user name, a mismatched confirmation, and
				// an empty answer. One message per form is expected, in that order.
				foreach (string[] input in new string[][] {
					new string[] { "", "a", "a", "x" },
					new string[] { "bob", "a", "b", "x" },
					new string[] { "bob", "a", "a", "" } })
					using (FrmChPwd form = new FrmChPwd())
					{
						form.Show();
						fill(form, input[0], input[1], input[2], 0, input[3]);
						Ui.Click(form, "imgButtonOk");
						Assert.False(form.IsDisposed);
					}
				Assert.Equal(new string[] { GUIFuncLib.ActiveLang.getString(Common.PleaseEnterUName), GUIFuncLib.ActiveLang.getString(Common.MismatchedPwd),
					GUIFuncLib.ActiveLang.getString(Common.PleaseEnterAns1) }, answerer.Texts);
			}
			// The stored login is expected unchanged, because none of the refused inputs saves.
			Assert.Equal(saved, new DataHandler(Application.StartupPath).CriticalDetails.UserSecurityDetails.UserLoginID);
		}

		[Fact]
		public void OnlyTheStoredOldPasswordChangesOrDisablesProtection()
		{
			// The live stored details are set directly, without a save, so the form starts with
			// protection on and a known old password.
			CriticalUserData stored = GUIFuncLib.DataHandler.CriticalDetails.UserSecurityDetails;
			stored.UserPwdEnabled = true;
			stored.UserLoginID = "anna";
			stored.UserPassword = "right";
			using (MessageAnswerer answerer = new MessageAnswerer(DialogResult.OK))
			{
				using (FrmChPwd form = new FrmChPwd())
				{
					form.Show();
					// A wrong old password is expected to be refused with the enter-password
					// message.
					Ui.Get<TextBox>(form, "txtOld").Text = "wrong";
					Ui.Get<TextBox>(form, "txtNew").Text = Ui.Get<TextBox>(form, "txtConfNew").Text = "mine";
					Ui.Click(form, "imgButtonOk");
					Assert.False(form.IsDisposed);

					// Turning protection off also needs the stored old password. Without it the
					// form stays open with the same message, and the old box is still enabled.
					Ui.Get<CheckBox>(form, "chkEnablePwd").Checked = false;
					Ui.Click(form, "imgButtonOk");
					Assert.False(form.IsDisposed);
					Assert.True(Ui.Get<TextBox>(form, "txtOld").Enabled);
					Ui.Get<TextBox>(form, "txtOld").Text = "right";
					// With the right old password, disabling is expected to save and to clear the
					// stored password.
					Ui.Click(form, "imgButtonOk");
					Assert.True(form.IsDisposed);
				}
				string pleaseEnterPwd = GUIFuncLib.ActiveLang.getString(Common.PleaseEnterPwd);
				Assert.Equal(new string[] { pleaseEnterPwd, pleaseEnterPwd }, answerer.Texts);
			}
			CriticalUserData read = new DataHandler(Application.StartupPath).CriticalDetails.UserSecurityDetails;
			Assert.False(read.UserPwdEnabled);
			Assert.Equal("", read.UserPassword);
		}
	}
}
