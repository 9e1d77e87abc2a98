/*
 * A timed, one-off overlay for the weapon controls. Start picks localized textures for the two
 * GUITexture templates and schedules ShowUseWeapons after initTime seconds. ShowUseWeapons freezes
 * the game, clones both templates scaled to the screen height, and schedules HideUseWeapons after
 * showTime seconds. HideUseWeapons unfreezes the game, stores the ExtraUsed flag, destroys the
 * clones and this object, and clears the static instance.
 */
using UnityEngine;

public class HowToUseWeapons : MonoBehaviour {

    public int initTime;
    public int showTime;
    public Transform useSec;
    public Transform selectSec;

    public static HowToUseWeapons instance;

    void Awake()
    {
        instance = this;
    }

	public Texture2D primaryJP;
	public Texture2D primaryKO;
	public Texture2D primaryTW;
    public Texture2D secondJP;
    public Texture2D secondKO;
    public Texture2D secondTW;
    
    private Transform use = null;
    private Transform sel = null;

	// Use this for initialization
	void Start () {
		// The three language checks are independent ifs, not an else chain. If none is true, the
		// templates keep their assigned textures.
		if(Localizer.Instance.isjp){
			useSec.guiTexture.texture=primaryJP;
			selectSec.guiTexture.texture=secondJP;
		}
		if(Localizer.Instance.isko){
			useSec.guiTexture.texture=primaryKO;
			selectSec.guiTexture.texture=secondKO;	
		}
		if(Localizer.Instance.istw){
			useSec.guiTexture.texture=primaryTW;
			selectSec.guiTexture.texture=secondTW;	
		}
        Invoke("ShowUseWeapons", initTime);
	}

    public void ShowUseWeapons()
    {
        EventManager.Invoke("FreezGame", true);
        Game.gameFreezed = true;
        use = Instantiate(useSec) as Transform;
        sel = Instantiate(selectSec) as Transform;
        
        // Scales against a 320-pixel-high layout, clamped to 0..2. A 480-pixel screen gives 1.5,
        // 640 gives 2, and 1280 is capped at 2.
        float ratio = Mathf.Clamp(Screen.height / 320f, 0, 2);
        AdjustResolution(use.guiTexture, ratio);
        AdjustResolution(sel.guiTexture, ratio);
        
        Invoke("HideUseWeapons", showTime);
    }

    public void HideUseWeapons()
    {
        // Cancels any pending Invoke on this component, so calling this early stops the scheduled
        // hide from running a second time.
        CancelInvoke();
        instance = null;
        EncryptedPlayerPrefs.SetInt("ExtraUsed", 1);
        EventManager.Invoke("FreezGame", false);
        Game.gameFreezed = false;
        if (use)
            Destroy(use.gameObject); 
        if (sel)
            Destroy(sel.gameObject); 
        Destroy(gameObject);
    }
    
    void AdjustResolution(GUITexture obj, float ratio)
    {
        obj.pixelInset = new Rect(
                obj.pixelInset.x * ratio,
                obj.pixelInset.y * ratio,
                obj.pixelInset.width * ratio,
                obj.pixelInset.height * ratio
        );
    }
}
