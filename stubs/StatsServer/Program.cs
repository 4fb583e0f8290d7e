// A stand-in for the game's stats server, which is not rebuilt: it prints each request's method,
// URL and body and answers 200. Reached through the standard http_proxy setting.
using System;
using System.IO;
using System.Net;

public class StatsServer {

	static void Main (string[] args) {
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://*:" + (args.Length > 0 ? args[0] : "8080") + "/");
		listener.Start();
		while (true) {
			HttpListenerContext context = listener.GetContext();
			Console.WriteLine(context.Request.HttpMethod + " " + context.Request.RawUrl + " " + new StreamReader(context.Request.InputStream).ReadToEnd());
			context.Response.Close();
		}
	}
}
