/*
 * Shared defaults: the base font size, the fallback note name, and the tags that a custom format
 * string uses to place the body, timestamp and line breaks.
 */
namespace FastnotePlus
{
	class Constants
	{
		public static int DEFAULT_FONT_SIZE = 9;
		public static string UNTITLED_NOTE_NAME = "untitled";

		public static string TAG_CUSTOMIZE_FORMAT_BODY = "<本文>";
		public static string TAG_CUSTOMIZE_FORMAT_TIMESTAMP = "<タイムスタンプ>";
		public static string TAG_CUSTOMIZE_FORMAT_NEWLINE = "<改行>";

		/// <summary>
		/// The default format puts the timestamp on one line and the body on the next, then adds a
		/// blank line.
		/// </summary>
		public static string DEFAULT_CUSTOMIZE_FORMAT_TEXT =
			TAG_CUSTOMIZE_FORMAT_TIMESTAMP + TAG_CUSTOMIZE_FORMAT_NEWLINE + "\r\n" +
			TAG_CUSTOMIZE_FORMAT_BODY + TAG_CUSTOMIZE_FORMAT_NEWLINE + "\r\n" +
			TAG_CUSTOMIZE_FORMAT_NEWLINE;

	}
}
