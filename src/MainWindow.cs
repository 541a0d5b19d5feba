/*
 * Translates the text in src into Chinese through the Tencent Cloud machine translation service
 * and shows the result, or the error text, in tgt. The secret ID and key typed into the window are
 * loaded from config.bin when the window is created and saved back when it closes. If the file is
 * missing or unreadable, the placeholder defaults in Info are used instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Tmt.V20180321;
using TencentCloud.Tmt.V20180321.Models;

namespace QcloudTranslate
{
	/// <summary>
	/// MainWindow.xaml 的交互逻辑
	/// </summary>
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			InitializeComponent();
			// Read is called once per field, so the file is opened twice.
			id.Text = Read().secret_id;
			key.Text = Read().secret_key;
		}

		[Serializable]
		private class Info
		{
			public string secret_id = "Secret ID";
			public string secret_key = "Secret Key";
		}

		private void Write()
		{
			string path = "config.bin";
			Info info = new Info();
			info.secret_id = id.Text;
			info.secret_key = key.Text;
			// FileMode.Create replaces any earlier file, and both strings are written
			// length-prefixed, ID first and then key.
			using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create))
			using (System.IO.BinaryWriter writer = new System.IO.BinaryWriter(fileStream))
			{
				// BinaryWriter.Write(string) throws on null, so null is stored as an empty string.
				writer.Write(info.secret_id ?? string.Empty);
				writer.Write(info.secret_key ?? string.Empty);
			}
		}

		private Info Read()
		{
			string path = "config.bin";
			try
			{
				using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open))
				using (System.IO.BinaryReader reader = new System.IO.BinaryReader(fileStream))
				{
					Info info = new Info();
					// The order must match Write: ID first, then key.
					info.secret_id = reader.ReadString();
					info.secret_key = reader.ReadString();
					return info;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
				// Any failure, such as a missing or truncated file, falls back to the placeholder
				// values.
				return new Info();
			}
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			tgt.Text = Translate(src.Text);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// 退出前保存secret_id和secret_key
			Write();
		}

		private String Translate(String source)
		{
			try
			{
				Credential cred = new Credential
				{
					SecretId = id.Text,
					SecretKey = key.Text
				};

				ClientProfile clientProfile = new ClientProfile();
				HttpProfile httpProfile = new HttpProfile();
				httpProfile.Endpoint = "tmt.tencentcloudapi.com";
				clientProfile.HttpProfile = httpProfile;
				TmtClient client = new TmtClient(cred, "ap-shanghai", clientProfile);

				TextTranslateRequest req = new TextTranslateRequest();
				req.SourceText = source;
				req.Source = "auto";
				req.Target = "zh";
				req.ProjectId = 0;
				// This synchronous call blocks the UI thread until the service responds.
				TextTranslateResponse resp = client.TextTranslateSync(req);
				Console.WriteLine(AbstractModel.ToJsonString(resp));
				return resp.TargetText;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
				// The error text is returned so that it appears in tgt.
				return e.ToString();
			}
		}
	}
}
