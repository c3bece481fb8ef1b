// Stand-in for Outlook, which cannot be had here. Compiled into the plug-in in place of the
// client's Outlook automation: instead of handing the mail to Outlook, it writes it as a .eml
// file into the Outbox folder beside the application (System.Net.Mail's pickup-directory delivery).
using System;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace CyreZo
{
	public class AsyncEmail
	{
		/// <summary>
		/// Mails a file to the support address of the preferences. A Windows path is read with
		/// its backslashes as separators.
		/// </summary>
		public bool sendMailViaOutlook(string strFile)
		{
			MelsatiaPrefs prefs = GUIFuncLib.DataHandler.ZMPreferences.MelsatiaPreferences;
			string strOutbox = Path.Combine(Application.StartupPath, "Outbox");
			Directory.CreateDirectory(strOutbox);
			using (MailMessage mail = new MailMessage())
			{
				mail.From = new MailAddress(prefs.EmailAddress != "" ? prefs.EmailAddress : "client@localhost");
				mail.To.Add(prefs.SupportLogsEmailAddress);
				mail.Subject = GUIFuncLib.ActiveLang.getString(Common.EmailLogs);
				mail.Body = GUIFuncLib.ActiveLang.getString(Common.MobilityClient);
				mail.Attachments.Add(new Attachment(strFile.Replace('\\', Path.DirectorySeparatorChar)));
				SmtpClient client = new SmtpClient();
				client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
				client.PickupDirectoryLocation = strOutbox;
				client.Send(mail);
			}
			return true;
		}
	}
}
