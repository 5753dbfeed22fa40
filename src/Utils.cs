/*
 * Turns note text into HTML, alongside small string, time and dialog helpers. GetConvertedText is
 * the entry point. Plain text is escaped, its URLs linked and its lines turned into div elements
 * or br tags. RTF goes through an external converter and is then linked. Markdown has its checkbox
 * lines rewritten as to-do tags before the Markdown transform. The other methods are independent
 * and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using MarkdownSharp = HeyRed.MarkdownSharp;

namespace FastnotePlus
{
    class Utils
    {
        /// <summary>
        /// RTF表記のテキストをHTML表記に変換する
        /// </summary>
        public static String RtfToHtml(String rtfText)
        {
            SautinSoft.RtfToHtml converter = new SautinSoft.RtfToHtml();
            // 出力形式: HTML
            converter.OutputFormat = SautinSoft.RtfToHtml.eOutputFormat.HTML_401;
            // 文字エンコードはUTF8で
            converter.Encoding = SautinSoft.RtfToHtml.eEncoding.Unicode_UTF_8;
            // HTMLの本文だけ抜き出す
            converter.HtmlParts = SautinSoft.RtfToHtml.eHtmlParts.Html_body;
            String result = converter.ConvertString(rtfText);
            if (result.Length == 0) return "";
            // 体験版の注記以降を削除します
            return result.Substring(0, result.IndexOf("<div align=\"center\">Trial version can convert up to 30000 symbols.<br>"));
        }

        /// <summary>
        /// Markdown表記のテキストをHTML表記に変換する
        /// </summary>
        public static String MarkdownTextToHtml(String markdownText)
        {
            MarkdownSharp.Markdown markdown = new MarkdownSharp.Markdown();
            // With AutoNewLines, single line breaks inside a paragraph become br tags instead of
            // being joined.
            markdown.AutoNewLines = true;

            // Checkbox syntax is rewritten before the transform, so the tags enter the Markdown as
            // raw HTML.
            String enml = MarkdownTextToENML(markdownText);
            return markdown.Transform(enml);
        }

        public static String MarkdownTextToENML(String markdownText)
        {
            String result = "";
            // 改行ずつ取得する
            System.IO.StringReader reader = new System.IO.StringReader(markdownText);
            while (reader.Peek() > -1)
            {
                String text = reader.ReadLine() + "\r\n";
                // チェックボックスを明示化する
                text = Regex.Replace(text, @"^\[\] +", "<en-todo/>");
                text = Regex.Replace(text, @"^\[!\] +", "<en-todo checked=\"true\"/>");

                result += text;
            }
            // リード変数の解放
            reader.Close();
            return result;
        }

        /// <summary>
        /// 表記形式を元にテキストを変換する
        /// </summary>
        public static String GetConvertedText(Settings.NOTATION_ID notation, string text, Boolean newLineBr = false)
        {
            // Any value other than the three handled ones, such as MAX, falls through and returns
            // null.
            switch (notation)
            {
                case Settings.NOTATION_ID.NORMAL:
                    // 置換処理
                    text = EscapeString(text);
                    // Escaping comes before linking so the markup added by the link step is not
                    // escaped itself. newLineBr picks br tags for each CRLF instead of one div per
                    // line.
                    text = TextUrlToHtmlLink(text);
                    // 改行処理
                    if(!newLineBr)
                        return NewLineCodeToHtml(text);
                    else
                        return WindowsNewLineCodeToHtml(text);
                // The converter output is already HTML, so it is linked without escaping.
                case Settings.NOTATION_ID.RTF:
                    // フォーマットをHTMLに変換
                    text = RtfToHtml(text);
                    // 置換処理
                    return TextUrlToHtmlLink(text);
                case Settings.NOTATION_ID.MARKDOWN:
                    // フォーマットをHTMLに変換
                    return MarkdownTextToHtml(text);
            }
            return null;
        }

        /// <summary>
        /// 文字列配列の比較を行います。
        /// </summary>
        public static Boolean CompareStringArray(String[] strs1, String[] strs2)
        {
            // Order-insensitive check: each item of the first array must be matched by an item
            // of the second not matched before, so ["a","a"] does not match ["a","b"].
            if (strs1.Length != strs2.Length)
            {
                // 配列数が違う場合は一致しない
                return false;
            }
            else if (strs1.Length == 0 && strs2.Length == 0)
            {
                // 配列サイズが双方0の場合は一致する
                return true;
            }

            // matched marks items of strs2 already used. For ["a","a"] against ["a","b"], the
            // second "a" finds index 0 taken and index 1 different, so the result is false.
            // ["a","b"] against ["b","a"] gives true. CompareTo compares by the current culture.
            Boolean[] matched = new Boolean[strs2.Length];
            for (int i = 0; i < strs1.Length; i++)
            {
                Boolean compflag = false;
                for (int j = 0; j < strs2.Length; j++)
                {
                    if (!matched[j] && strs1[i].CompareTo(strs2[j]) == 0)
                    {
                        matched[j] = true;
                        compflag = true;
                        break;
                    }
                }

                if (compflag == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 文字列をリストに変換します。
        /// </summary>
        public static List<String> StringToList(String str)
        {
            // Returns null for an empty string, unlike StringToArray, which returns an empty
            // array. Items are not trimmed, so "a, b" gives "a" and " b", and "a,,b" keeps an
            // empty middle item.
            if (str.Length == 0) return null;
            char[] sep = { ',' };
            List<String> list = new List<String>(str.Split(sep));
            return list;
        }

        /// <summary>
        /// 文字列を配列に変換します。
        /// </summary>
        public static String[] StringToArray(String str)
        {
            if (str.Length == 0) return new String[0];
            char[] sep = { ',' };
            String[] list = str.Split(sep);
            return list;
        }

        /// <summary>
        /// 指定した形式の日付文字列を取得します。
        /// </summary>
        public static String FormatToDateString(String format, Boolean en_us)
        {
            // The empty check keeps DateTime.ToString from falling back to its general format for
            // an empty pattern.
            if (format.Length == 0) return "";
            // 現在時刻
            DateTime dt = System.DateTime.Now;
            if (en_us)
            {
                // en-USカルチャで書式化
                return dt.ToString(format, new System.Globalization.CultureInfo("en-US"));
            } else
            {
                // Uses the current culture, in which "/" and ":" in the pattern become that
                // culture's date and time separators.
                return dt.ToString(format);
            }
        }

        /// <summary>
        /// 現在時刻を取得します。
        /// </summary>
        public static Int64 GetNowTimeTotalMilliseconds()
        {
            // Milliseconds since the Unix epoch in UTC, with the fractional part dropped by the
            // cast.
            return (Int64)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds;
        }

        /// <summary>
        /// WindowsOSの改行文字をHTMLに変換します。
        /// </summary>
        public static String WindowsNewLineCodeToHtml(String str)
        {
            // Only CRLF pairs are replaced; a lone LF stays in the text.
            return str.Replace("\r\n", "<br/>");
        }

        /// <summary>
        /// 改行文字をHTMLに変換します。
        /// </summary>
        public static String NewLineCodeToHtml(String str)
        {
            // Each CRLF-separated piece becomes a div, and an empty piece holds a br. So
            // "a\r\n\r\nb" gives <div>a</div><div><br /></div><div>b</div>, and a trailing CRLF
            // adds a final empty-line div.
            String[] tmps = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            String divs = "";
            for (int i = 0; i < tmps.Length; i++)
            {
                String div = tmps[i];
                // 改行ので中身がなければbr
                if (div.Length == 0)
                    div = "<br />";
                div = "<div>" + div + "</div>";
                divs += div;
            }
            return divs;
        }

        /// <summary>
        /// テキスト中のURLをリンクに変換します。
        /// </summary>
        public static String TextUrlToHtmlLink(String str)
        {
            // Characters outside the listed set, such as "<" or a space, end the link; in escaped
            // text so do "&lt;", "&gt;" and "&quot;".
            return Regex.Replace(str, "s?https?://(?:(?!&(?:lt|gt|quot);)[-_.!~*'()a-zA-Z0-9;/?:@&=+$,%#])+", "<a href=\"$&\">$&</a>");
        }

        /// <summary>
        /// テキストをXMLエスケープします。
        /// </summary>
        public static String EscapeString(String contents)
        {
            // XMLエスケープ
            return System.Security.SecurityElement.Escape(contents);
        }

        /// <summary>
        /// エラーを表示します。
        /// </summary>
        public static void ShowExceptionDialog(string text, string caption, Exception ex)
        {
            // The exception message follows the caller's text after a blank line.
            MessageBox.Show(text + "\n\n" + ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
