// Stand-in for the game's server (the far end of RequestServer): a plain HTTP server on the loopback
// address and a free port. POST /coupon {"code"} answers from the table coupons.json beside this file
// (error -1 with itemtype, itemcount, itemdata; 2 when the code was used; 1 when unknown). Used codes are kept in
// used-coupons.txt beside the saved progress (Application.persistentDataPath), so a code pays once per saved progress.
// POST /receipt refuses every receipt (error 1): the purchase check stays in force.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LitJson;

public static class GameServer
{
	static HttpListener _listener;

	// Starts the server and returns its base URL.
	public static string Start()
	{
		Stop();
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		string url = "http://" + IPAddress.Loopback + ":" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop();

		JsonData coupons = JsonMapper.ToObject(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "stubs", "GameServer", "coupons.json")));
		_listener = new HttpListener();
		_listener.Prefixes.Add(url);
		_listener.Start();
		_ = _serve(_listener, coupons);
		return url;
	}

	public static void Stop()
	{
		if (_listener != null)
			_listener.Close();
		_listener = null;
	}

	static async Task _serve(HttpListener listener, JsonData coupons)
	{
		while (true)
		{
			HttpListenerContext context;
			try
			{
				context = await listener.GetContextAsync();
			}
			catch (Exception)
			{
				return;
			}

			JsonData reply = new JsonData();
			reply["error"] = 1;
			if (context.Request.Url.AbsolutePath == "/coupon")
			{
				string code = (string)JsonMapper.ToObject(new StreamReader(context.Request.InputStream).ReadToEnd())["code"];
				string usedFile = Path.Combine(UnityEngine.Application.persistentDataPath, "used-coupons.txt");
				if (File.Exists(usedFile) && Array.IndexOf(File.ReadAllLines(usedFile), code) >= 0)
				{
					reply["error"] = 2;
				}
				else if (coupons.ContainsKey(code))
				{
					File.AppendAllLines(usedFile, new string[] { code });
					JsonData coupon = coupons[code];
					reply["error"] = -1;
					reply["itemtype"] = coupon["itemtype"];
					reply["itemcount"] = coupon["itemcount"];
					reply["itemdata"] = coupon.ContainsKey("itemdata") ? coupon["itemdata"].ToJson() : string.Empty;
				}
			}

			byte[] body = Encoding.UTF8.GetBytes(reply.ToJson());
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}
	}
}
