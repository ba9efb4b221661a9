using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
namespace PrinoVex.Gadgets
{
	/// <summary>
	/// The maker's services: the about box, the web site, feedback and activation. The maker's
	/// address is the application setting "PrinoVex.Gadgets.Website"; feedback is posted to
	/// "feedback" and activation to "activate" below it.
	/// </summary>
	public static class Util
	{
		private const string ActivationKey = @"Software\PrinoVex\Gadgets\Activation";

		private static string Website
		{
			get { return ConfigurationManager.AppSettings["PrinoVex.Gadgets.Website"]; }
		}

		public static void ShowAboutUs(string company, string productName, string fullName, string version)
		{
			using (FrmAbout about = new FrmAbout(company, productName, fullName, version, Website))
			{
				about.ShowDialog();
			}
		}

		public static void LaunchWebsite(string address)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				Process.Start("xdg-open", address);
			}
			else
			{
				Process.Start(address);
			}
		}

		/// <summary>
		/// Posts the values to the maker's service of that name and returns its answer.
		/// </summary>
		private static byte[] Post(string service, NameValueCollection values)
		{
			using (WebClient client = new WebClient())
			{
				return client.UploadValues(new Uri(new Uri(Website), service), values);
			}
		}

		public static void SendFeedback(string productName, string text)
		{
			Post("feedback", new NameValueCollection { { "product", productName }, { "text", text } });
		}

		/// <summary>
		/// True only where an activation that the licence server granted is recorded for this
		/// installation.
		/// </summary>
		public static bool IsFullVersion()
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ActivationKey))
			{
				return key != null && !string.IsNullOrEmpty(key.GetValue(AppDomain.CurrentDomain.BaseDirectory) as string);
			}
		}

		/// <summary>
		/// Sends the product code and key to the licence server and records the grant it answers
		/// with; a refusal or a failure records nothing. The user is told the outcome.
		/// </summary>
		public static void ActivateProduct(string productCode, string key)
		{
			string message;
			try
			{
				byte[] grant = Post("activate", new NameValueCollection { { "product", productCode }, { "key", key } });
				using (RegistryKey record = Registry.CurrentUser.CreateSubKey(ActivationKey))
				{
					record.SetValue(AppDomain.CurrentDomain.BaseDirectory, Encoding.UTF8.GetString(grant));
				}
				message = "The product has been activated. Restart it to use the full version.";
			}
			catch (WebException e)
			{
				HttpWebResponse response = e.Response as HttpWebResponse;
				message = response != null && response.StatusCode == HttpStatusCode.Forbidden
					? "Activation was refused by the licence server."
					: "The licence server could not be reached: " + e.Message;
			}
			MessageBox.Show(message, "Activation");
		}
	}
}
