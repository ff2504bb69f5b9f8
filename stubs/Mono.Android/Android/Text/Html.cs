// Stand-in for Android.Text.Html, ISpanned and SpannedString of Mono.Android: HTML turned into styled text;
// here the text alone is kept (tags dropped, <br> and paragraphs as line breaks, entities decoded).
using System.Text.RegularExpressions;

namespace Android.Text
{
	public interface ISpanned : Java.Lang.ICharSequence
	{
	}

	public class SpannedString : Java.Lang.Object, ISpanned
	{
		readonly string text;

		public SpannedString (string text)
		{
			this.text = text;
		}

		public override string ToString ()
		{
			return text;
		}
	}

	public static class Html
	{
		public static ISpanned FromHtml (string source)
		{
			// Whitespace runs count as one space, as in HTML; <br> breaks the line, a paragraph ends with a blank line.
			var s = Regex.Replace (source ?? "", @"\s+", " ");
			s = Regex.Replace (s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"</?p(\s[^>]*)?>", "\n\n", RegexOptions.IgnoreCase);
			s = Regex.Replace (s, @"<[^>]*>", "");
			s = Regex.Replace (System.Net.WebUtility.HtmlDecode (s), @" *\n *", "\n");
			s = Regex.Replace (s, @"\n{3,}", "\n\n").Trim ('\n', ' ');
			return new SpannedString (s);
		}
	}
}
