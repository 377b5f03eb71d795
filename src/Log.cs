using UnityEngine;
using System;

[System.Serializable]
public class Log :  MonoBehaviour {
	/// <summary>
	/// Hands each message, and its context where given, on to the engine's Debug log.
	/// </summary>
	public static void LogMessage( System.Object message  ){
		Debug.Log(message);
	}

	public static void LogError( System.Object message  ){
		Debug.LogError(message);
	}
	
		public static void LogWarning( System.Object message  ){
		Debug.LogWarning(message);
	}
	
		public static void LogWarning( System.Object message  , System.Object context   ){
		Debug.LogWarning(message, context);
	}

	public static void LogMessage( System.Object message  , System.Object context   ){
		Debug.Log(message, context);
	}
	
}
