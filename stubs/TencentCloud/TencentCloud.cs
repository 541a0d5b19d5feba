// Stand-in for the TencentCloudSDK package, which the registry here does not serve: only the
// members that src/MainWindow.cs calls. TmtClient does not reach the machine translation
// service; TextTranslateSync refuses an empty credential and otherwise returns the source text
// marked with its target language, "[zh] hello" for "hello".
using System;

using Newtonsoft.Json;

using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Tmt.V20180321.Models;

namespace TencentCloud.Common
{
	public class Credential
	{
		public string SecretId { get; set; }
		public string SecretKey { get; set; }
	}

	public abstract class AbstractModel
	{
		public static string ToJsonString(AbstractModel model)
		{
			return JsonConvert.SerializeObject(model);
		}
	}
}

namespace TencentCloud.Common.Profile
{
	public class HttpProfile
	{
		public string Endpoint { get; set; }
	}

	public class ClientProfile
	{
		public HttpProfile HttpProfile { get; set; }
	}
}

namespace TencentCloud.Tmt.V20180321
{
	public class TmtClient
	{
		private readonly Credential credential;

		public TmtClient(Credential credential, string region, ClientProfile profile)
		{
			this.credential = credential;
		}

		public TextTranslateResponse TextTranslateSync(TextTranslateRequest request)
		{
			if (string.IsNullOrEmpty(credential.SecretId) || string.IsNullOrEmpty(credential.SecretKey))
			{
				throw new ArgumentException("SecretId and SecretKey must not be empty.");
			}
			return new TextTranslateResponse { TargetText = "[" + request.Target + "] " + request.SourceText };
		}
	}
}

namespace TencentCloud.Tmt.V20180321.Models
{
	public class TextTranslateRequest : AbstractModel
	{
		public string SourceText { get; set; }
		public string Source { get; set; }
		public string Target { get; set; }
		public long ProjectId { get; set; }
	}

	public class TextTranslateResponse : AbstractModel
	{
		public string TargetText { get; set; }
	}
}
