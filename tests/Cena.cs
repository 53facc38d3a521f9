using System;
using System.IO;
using PlayFab;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared prefs, a desktop that is online, nobody signed in to PlayFab and a
/// new scene, with the example's scenes registered and standard output captured.
/// </summary>
public abstract class Cena
{
	protected readonly StringWriter saida = new StringWriter();

	protected Cena()
	{
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.quitRequested = false;
		PlayFabClientAPI.SignOut();
		Scenes.Register();
		Host.Load("Test");
		Console.SetOut(saida);
	}

	protected static void Abrir(string cena)
	{
		Host.Load(cena);
		Program.Frames(1);
	}

	protected static void Cmd(params string[] linhas)
	{
		foreach (string linha in linhas)
			Program.Comando(linha);
	}

	protected static GameObject Obj(string nome) => Host.objects.Find(o => o.name == nome);

	protected static T Em<T>(string nome) where T : Component => Obj(nome).GetComponent<T>();
}
