using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the player, with its output captured, its settings cleared and its saved
/// scores in a folder of the test's own.
/// </summary>
public abstract class Juego : IDisposable {
	private StringWriter output = new StringWriter();
	private string folder = Directory.CreateTempSubdirectory().FullName;
	private TcpListener server;
	protected Player player;

	protected Juego() {
		Application.persistentDataPath = folder;
		PlayerPrefs.DeleteAll();
		Social.Active = null;
		Application.systemLanguage = SystemLanguage.English;
		Console.SetOut(output);
	}

	public void Dispose() {
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		HttpClient.DefaultProxy = new WebProxy();
		server?.Stop();
		Directory.Delete(folder, true);
	}

	/// <summary>
	/// Starts the player at the menu on the first call, runs the commands and returns what they
	/// printed.
	/// </summary>
	protected string play(params string[] commands) {
		int start = output.GetStringBuilder().Length;
		player = player ?? new Player();
		foreach (string command in commands) {
			player.run(command);
		}
		return output.ToString().Substring(start);
	}

	protected static GameObject find(string name) {
		return Engine.objects.First(o => o.name == name);
	}

	protected static T get<T>(string name) {
		return find(name).GetComponent<T>();
	}

	protected static string text(string name) {
		return get<Text>(name).text;
	}

	protected static bool shown(string button) {
		return find(button).activeInHierarchy && get<Image>(button).enabled;
	}

	protected static void saveScores(params int[] scores) {
		new SaverDataFile().save(scores);
	}

	/// <summary>
	/// Points HTTP at a server of the test's own on 127.0.0.1 that answers 200 to every request,
	/// so that the game's connection check succeeds.
	/// </summary>
	protected void connect() {
		server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
		Task.Run(async () => {
			while (true) {
				using (TcpClient client = await server.AcceptTcpClientAsync()) {
					NetworkStream stream = client.GetStream();
					await stream.ReadAsync(new byte[4096]);
					await stream.WriteAsync("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"u8.ToArray());
				}
			}
		});
	}
}
