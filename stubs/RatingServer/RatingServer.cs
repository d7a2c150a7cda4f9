// Stand-in for the maker's rating web service, where users rate services and startup entries.
// Run as `mono RatingServer.exe PORT`: it answers on 127.0.0.1:PORT and keeps the votes in
// RatingVotes.txt in the user's application-data folder (WinOpta), a vote a line: area, good or
// bad, name, separated by tabs. <area> is services or autostart:
//   <area>/rating           the list the program loads: a name, a tab and its share of good votes
//                           (0-100) a line; names without votes are left out
//   <area>/rate?name=N      a page with a good and a bad link; with &vote=good|bad it records the vote
//   <area>/comments?name=N  a page with N's good and bad counts
// Any other address answers 404 (not found).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Stubs
{
	public static class RatingServer
	{
		static readonly string VotesFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WinOpta", "RatingVotes.txt");

		public static void Main(string[] args)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
			listener.Start();
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
				string answer = null;
				if (path.Length == 2 && (path[0] == "services" || path[0] == "autostart"))
					answer = Answer(path[0], path[1], context.Request.QueryString["name"], context.Request.QueryString["vote"]);

				context.Response.StatusCode = answer == null ? 404 : 200;
				context.Response.ContentType = path.Last() == "rating" ? "text/plain; charset=utf-8" : "text/html; charset=utf-8";
				byte[] body = Encoding.UTF8.GetBytes(answer ?? "not found");
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		}

		static string Answer(string area, string action, string name, string vote)
		{
			string[][] votes = File.Exists(VotesFile) ? File.ReadAllLines(VotesFile).Select(l => l.Split('\t')).Where(v => v.Length == 3 && v[0] == area).ToArray() : new string[0][];
			if (action == "rating")
				return string.Concat(votes.GroupBy(v => v[2]).Select(g => g.Key + "\t" + g.Count(v => v[1] == "good") * 100 / g.Count() + "\n"));
			if (name == null)
				return null;

			string page = "<html><body><p>" + WebUtility.HtmlEncode(name) + ": ";
			if (action == "comments")
				return page + votes.Count(v => v[2] == name && v[1] == "good") + " good, " + votes.Count(v => v[2] == name && v[1] == "bad") + " bad</p></body></html>";
			if (action != "rate")
				return null;

			if (vote == "good" || vote == "bad")
			{
				Directory.CreateDirectory(Path.GetDirectoryName(VotesFile));
				File.AppendAllText(VotesFile, area + "\t" + vote + "\t" + name + "\n");
				page += "your vote (" + vote + ") is recorded. ";
			}
			string link = "rate?name=" + Uri.EscapeDataString(name) + "&amp;vote=";
			return page + "rate it <a href=\"" + link + "good\">good</a> or <a href=\"" + link + "bad\">bad</a></p></body></html>";
		}
	}
}
