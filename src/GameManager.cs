/*
 * Static scene navigation for the game. Most public methods enable the Darkness component if one
 * exists, record the current scene name so PreviouseLevel can return to it, and load a named
 * scene. StartNewGame is the entry point for gameplay scenes: it moves the running score into
 * lastscores, zeroes scores and stores the scene in curentScene, which ReplayScene reuses. All
 * state is in static fields, so it survives scene loads. The component itself only loads the
 * splash scene on Start.
 */
using UnityEngine;



public sealed class GameManager : MonoBehaviour {

	/// <summary>
	/// Only the menu-style loaders write this; StartNewGame, PreviouseLevel and GameOver do not. It
	/// stays null until one of those loaders has run.
	/// </summary>
	static string lastscene;
	public static string curentScene;
	public static string userName;
	public static int lastscores;
	
	public static int scores { get; set; }
	
	// Use this for initialization
	void Start () {
		Application.LoadLevel("SplashScreen");
	}

	

	public static void MainMenu(){
		if(Darkness.instance)Darkness.instance.enabled=true;
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("MainMenu");
	}
	
	public static void AboutScreen(){	
		if(Darkness.instance)Darkness.instance.enabled=true;	
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("About");
	}
	
	public static void SelectLevel(){
		if(Darkness.instance)Darkness.instance.enabled=true;	
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("Selectlevel");
	}
	
	public static void Shop(){
		if(Darkness.instance)Darkness.instance.enabled=true;	
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("Shop");
	}
	
	public static void InAPScreen(){
		if(Darkness.instance)Darkness.instance.enabled=true;	
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("GetMore");
	}
	
	public static void Levelling(){
		if(Darkness.instance)Darkness.instance.enabled=true;
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("Levelling");
	}	
	
	public static void Customize(){
		if(Darkness.instance)Darkness.instance.enabled=true;
		lastscene=Application.loadedLevelName;
		Application.LoadLevel("Customize");
	}	
	
	public static void StartTutorial(){
		StartNewGame("Tutorial");	
	}
	
	public static void PreviouseLevel(){
		if(Darkness.instance)Darkness.instance.enabled=true;
		Application.LoadLevel(lastscene);		
	}
	
	public static void ReplayScene(){
		if(SoundManger.instance!=null){
			SoundManger.instance.StopMusic();	
		}		
		StartNewGame(curentScene);
	}

	public static void StartNewGame(string sceneName){
		if(Darkness.instance)Darkness.instance.enabled=true;
		// Example: ending a game with 1200 points and then starting another leaves lastscores at
		// 1200 and scores at 0.
		lastscores=scores;
		scores=0;
		curentScene=sceneName;		
		Application.LoadLevel(sceneName);
	}
	
	public static void GameOver(){
		Darkness.instance.enabled=true;	
		Application.LoadLevel("GameOver");
	}
	
	public static void ResumeGame(){
		EventManager.Invoke("FreezGame", false);
		Game.gameFreezed = false;
	}
}
