// The start: plays the engine's part for the boot scene. It registers the BlackOut prefab, makes the
// boot scene's objects, puts the title's objects in place when TitleScene loads, and runs frames
// until the title is up.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using com.norriria.gameworks;

GameObject blackOut = new GameObject("BlackOut");
blackOut.AddComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
blackOut.AddComponent<BlackOutController>();
Engine.SetPrefab("Prefabs/BlackOut", blackOut);

SceneManager.sceneLoaded += scene =>
{
	if (scene.name != "TitleScene") return;
	TitleManager title = new GameObject("TitleManager").AddComponent<TitleManager>();
	title.soundON = new GameObject("SoundON");
	title.soundOFF = new GameObject("SoundOFF");
	title.popup = new GameObject("Popup");
};

new GameObject("Initializer").AddComponent<Initializer>();
new GameObject("BootManager").AddComponent<BootManager>();
for (int i = 0; i < 600 && SceneManager.GetActiveScene().name != "TitleScene"; i++)
{
	Engine.RunFrame();
}
Engine.RunFrame();

Transform sound = GameObject.Find("Sound").transform;
Console.WriteLine("Language: " + Initializer.language);
for (int i = 0; i < sound.childCount; i++)
{
	Console.WriteLine("Playing: " + sound.GetChild(i).name);
}
Console.WriteLine("Play count: " + UserData.GetPlayCount());
Console.WriteLine("Sound on: " + GameObject.Find("SoundON").activeSelf);
Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
return SceneManager.GetActiveScene().name == "TitleScene" ? 0 : 1;
