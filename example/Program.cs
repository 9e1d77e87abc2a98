// The start: plays the host's part for the game's first scene on an Android phone, runs it and prints what it drew.
using System;
using UnityEngine;

Application.platform = RuntimePlatform.Android;
GameObject scene = new GameObject("GameManager");
scene.AddComponent<GameManager>();
scene.AddComponent<Darkness>().enabled = false;
scene.AddComponent<AudioSource>();
scene.AddComponent<SoundManger>();
scene.AddComponent<SocialController>();
scene.AddComponent<InAppController>();
scene.AddComponent<AchievmentsChecker>();
scene.AddComponent<HUDFPS>();
new GameObject("AdMobController").AddComponent<AdMobController>().loadOnStartTime = 0;

Engine.Run(4);
Console.WriteLine("Level: " + Application.loadedLevelName);
Console.WriteLine("FPS label: " + string.Join(", ", GUI.labels));
