/*
 * Serializable record pairing a GameMode with a text string, so lists of these can be edited in
 * the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class HelpText {
	
    public GameMode gameMode;
    public string text;
	
}
