using AngleSharp.Html.Dom;
using Ganss.Xss;

/// <summary>
/// A message body comes from the mail store, so its HTML is cleaned before a browser control shows
/// it: scripts, event handlers and other active content are removed, and every address that would
/// load remote content is dropped. Links keep theirs, since they load only when clicked.
/// </summary>
internal static class MessageHtml
{
	public static string Sanitize(string html)
	{
		HtmlSanitizer sanitizer = new HtmlSanitizer();
		sanitizer.FilterUrl += (sender, e) =>
		{
			if (!(e.Tag is IHtmlAnchorElement))
				e.SanitizedUrl = null;
		};
		return sanitizer.SanitizeDocument(html ?? string.Empty);
	}
}
