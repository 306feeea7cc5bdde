/*
 * Runs a web application under test and drives it like a browser. WebApp starts the app's serve
 * script, polls its port until it answers, and kills the process tree on Dispose. Each Browser
 * wraps one HttpClient, whose default cookie and redirect handling gives it a session. Every Post
 * rebuilds the form from the HTML last received, so it must follow a Get on the same Browser.
 */
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

// Starts one web application with the README's ./serve command and stops it again.
public class WebApp : IDisposable
{
    readonly Process serve;
    public readonly int Port;

    public WebApp(string app)
    {
        // Three leading digits pick the port: "018_Shoping" gives 8000 + 18 = 8018.
        Port = 8000 + int.Parse(app[..3]);
        serve = Process.Start(new ProcessStartInfo("bash", "serve " + app) { WorkingDirectory = ConsoleTests.Root, RedirectStandardOutput = true });
        using var http = new HttpClient();
        // Polls up to 120 times, 500 ms apart, about a minute. Any status but 502 Bad Gateway
        // counts as ready. A refused connection surfaces from .Result as AggregateException and is
        // retried.
        for (var tries = 0; tries < 120; tries++)
        {
            try
            {
                if (http.GetAsync($"http://127.0.0.1:{Port}/").Result.StatusCode != HttpStatusCode.BadGateway) return;
            }
            catch (AggregateException) { }
            Thread.Sleep(500);
        }
        // Kills the whole process tree so nothing keeps running after a failed start.
        serve.Kill(true);
        throw new TimeoutException(app + " did not answer within a minute");
    }

    public Browser Browser() => new Browser(Port);

    public void Dispose() => serve.Kill(true);
}

// A browser's side of Web Forms: keeps cookies, follows redirects, and posts a page's form back with the
// fields a browser sends (hidden, text, password, checked boxes, selected options), changed by "name=value" pairs.
public class Browser
{
    readonly HttpClient http;
    public Uri Url;
    public string Html;
    public string ContentType;

    public Browser(int port)
    {
        http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/") };
    }

    public string Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

    public string Post(params string[] changes) => Send(new HttpRequestMessage(HttpMethod.Post, Action()) { Content = new FormUrlEncodedContent(Fields(changes)) });

    // Clicks the first postback link (a LinkButton, or a GridView command) that follows the marker text.
    public string PostBackAfter(string marker)
    {
        // The marker must occur in the page, or the slice throws; quotes inside __doPostBack
        // arrive HTML-encoded as &#39;.
        var link = Regex.Match(Html[Html.IndexOf(marker)..], "__doPostBack\\(&#39;(.*?)&#39;,&#39;(.*?)&#39;\\)");
        return Post("__EVENTTARGET=" + link.Groups[1].Value, "__EVENTARGUMENT=" + link.Groups[2].Value);
    }

    public string PostFile(string name, string fileName, byte[] data, params string[] changes)
    {
        var content = new MultipartFormDataContent();
        foreach (var field in Fields(changes)) content.Add(new StringContent(field.Value), field.Key);
        content.Add(new ByteArrayContent(data), name, fileName);
        return Send(new HttpRequestMessage(HttpMethod.Post, Action()) { Content = content });
    }

    string Send(HttpRequestMessage request)
    {
        var response = http.Send(request);
        // RequestUri here is the address after any redirects, which the tests read to see where
        // they landed.
        Url = response.RequestMessage.RequestUri;
        ContentType = response.Content.Headers.ContentType?.ToString();
        return Html = response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// Resolves the form's decoded action against the current Url; with no form the action is
    /// empty, which resolves to the current Url.
    /// </summary>
    Uri Action() => new Uri(Url, WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]* action=\"([^\"]*)\"").Groups[1].Value));

    Dictionary<string, string> Fields(string[] changes)
    {
        var fields = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
        {
            var type = Attribute(input.Value, "type");
            // Submit buttons are left out, so callers pass the clicked button as a change;
            // unchecked boxes and radios are omitted, as a browser omits them.
            if (type is "hidden" or "text" or "password" || type is "checkbox" or "radio" && input.Value.Contains("checked"))
                fields[Attribute(input.Value, "name")] = Attribute(input.Value, "value") ?? (type is "checkbox" ? "on" : "");
        }
        foreach (Match select in Regex.Matches(Html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(select.Groups[2].Value, "<option[^>]*>");
            // A select posts its selected option, or its first when none is marked.
            var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null) fields[select.Groups[1].Value] = Attribute(chosen.Value, "value");
        }
        foreach (Match area in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            fields[area.Groups[1].Value] = WebUtility.HtmlDecode(area.Groups[2].Value).TrimStart('\r', '\n');
        foreach (var change in changes)
        {
            // Changes go last so they override scraped values. Only the first '=' splits, so
            // values may contain '='; a change without one throws.
            var at = change.IndexOf('=');
            fields[change[..at]] = change[(at + 1)..];
        }
        return fields;
    }

    static string Attribute(string tag, string name)
    {
        // Matches only double-quoted attributes preceded by a space; returns null when absent.
        var match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
        return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
    }
}
