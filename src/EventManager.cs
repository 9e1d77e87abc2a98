using System;
using System.Collections.Generic;
using UnityEngine;

public class EventManager {

	static Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();

	public static void AddListener(string eventName, Delegate listener){
		if(!listeners.ContainsKey(eventName)) listeners[eventName]=new List<Delegate>();
		listeners[eventName].Add(listener);
	}

	// Calls each listener of the event with the arguments given; listeners of destroyed objects are dropped.
	public static void Invoke(string eventName, params object[] args){
		if(!listeners.ContainsKey(eventName)) return;
		listeners[eventName].RemoveAll(listener => listener.Target is UnityEngine.Object && !(UnityEngine.Object)listener.Target);
		foreach(Delegate listener in listeners[eventName].ToArray()){
			listener.DynamicInvoke(args);
		}
	}
}
