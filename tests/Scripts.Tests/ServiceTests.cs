/*
 * Checks two level services: Ads must pick its game id from the current platform and show an ad on
 * each tenth Show call, and QcStat must POST device JSON once per run. The QcStat request is
 * caught by a local HttpListener that acts as the default HttpClient proxy.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The object that carries Ads and QcStat in the level.
/// </summary>
public class ServiceTests {

	[Fact]
	public void AdsStartWithThePlatformsIdAndShowOnEveryTenthCall () {
		new GameObject("Services").AddComponent<Ads>().gameObject.SendMessage("Start");
		Assert.Equal("YOUR_DEFAULT_GAME_ID", Advertisement.gameId);
		Application.platform = RuntimePlatform.Android;
		new GameObject("Services").AddComponent<Ads>().gameObject.SendMessage("Start");
		// Reset the platform so later code sees a non-Android player.
		Application.platform = RuntimePlatform.LinuxPlayer;
		Assert.Equal("YOUR_ANDROID_GAME_ID", Advertisement.gameId);

		int shown = Advertisement.shown;
		// Ten calls must raise the shown count by exactly one.
		for (int i = 0; i < 10; i++)
			Ads.Show();
		Assert.Equal(shown + 1, Advertisement.shown);
	}

	[Fact]
	public async Task StatsPostTheDeviceJsonOnceARun () {
		// Binding port 0 gets a free port, which is released so the listener can take it.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		HttpListener server = new HttpListener();
		server.Prefixes.Add("http://*:" + port + "/");
		server.Start();
		// Every HttpClient request goes through the local listener, whatever host it targets.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		Task<string> received = Task.Run(() => {
			HttpListenerContext context = server.GetContext();
			string body = context.Request.HttpMethod + " " + new StreamReader(context.Request.InputStream).ReadToEnd();
			context.Response.Close();
			return body;
		});
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);

		new GameObject("Services").AddComponent<QcStat>().gameObject.SendMessage("Start");
		server.Close();
		// With the server closed, the second Start must neither post nor log.
		new GameObject("Services").AddComponent<QcStat>().gameObject.SendMessage("Start");
		string request = await received;
		Assert.StartsWith("POST {", request);
		Assert.Contains("\"deviceId\":\"" + SystemInfo.deviceUniqueIdentifier + "\"", request);
		Assert.Equal("Data Submitted\n", log.ToString());
	}
}
