// Stand-in for SautinSoft.RtfToHtml, a commercial trial converter that no registry serves. The
// conversion is handed to the RtfPipe package. Like the trial, it converts at most the first
// 30000 characters of its input and always appends the trial notice.
using System;

namespace SautinSoft
{
	public class RtfToHtml
	{
		private const int TRIAL_LIMIT = 30000;
		private const string TRIAL_NOTICE = "<div align=\"center\">Trial version can convert up to 30000 symbols.<br>Get the full version to remove this notice.</div>";

		public enum eOutputFormat { HTML_401 }
		public enum eEncoding { Unicode_UTF_8 }
		public enum eHtmlParts { Html_body }

		public eOutputFormat OutputFormat { get; set; }
		public eEncoding Encoding { get; set; }
		public eHtmlParts HtmlParts { get; set; }

		public string ConvertString(string rtf)
		{
			if ( rtf.Length > TRIAL_LIMIT )
			{
				rtf = rtf.Substring(0, TRIAL_LIMIT);
			}
			// RtfPipe gives the body's markup only, which is what Html_body asks for.
			var html = RtfPipe.Rtf.ToHtml(rtf);
			return html + TRIAL_NOTICE;
		}
	}
}
