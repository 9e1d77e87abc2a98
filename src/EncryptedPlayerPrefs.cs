/*
 * Saves a value as Base64 AES ciphertext, a ':' and an HMAC-SHA256 of the key and ciphertext;
 * GetString returns the default unless the signature matches, and the int methods pass through it
 * as decimal text.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

// Keeps values in PlayerPrefs encrypted and signed: they can't be read by hand, and a value changed by hand reads as the default.
public class EncryptedPlayerPrefs {
	static byte[] privateKey = SHA256.HashData(Encoding.UTF8.GetBytes("YOUR_PRIVATE_KEY"));

	static string Sign(string key, string data){
		return Convert.ToBase64String(HMACSHA256.HashData(privateKey, Encoding.UTF8.GetBytes(key+":"+data)));
	}

	static void SetString(string key, string value){
		using(Aes aes=Aes.Create()){
			aes.Key=privateKey;
			string data=Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(value), new byte[16]));
			PlayerPrefs.SetString(key, data+":"+Sign(key, data));
		}
	}

	public static string GetString(string key, string defaultValue = ""){
		string[] stored=PlayerPrefs.GetString(key).Split(':');
		// Base64 uses no ':', so a genuine entry splits into exactly two parts; signing the key
		// too makes a value copied under another key fail.
		if(stored.Length!=2 || stored[1]!=Sign(key, stored[0])) return defaultValue;
		using(Aes aes=Aes.Create()){
			aes.Key=privateKey;
			return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(stored[0]), new byte[16]));
		}
	}

	public static void SetInt(string key, int value){
		SetString(key, value.ToString());
	}

	public static int GetInt(string key, int defaultValue = 0){
		return int.Parse(GetString(key, defaultValue.ToString()));
	}
}
