using UnityEngine;
using System;

[System.Serializable]
public class Log :  MonoBehaviour {
	/// <summary>
	/// Every body is empty, so any message or context passed in is dropped.
	/// </summary>
	public static void LogMessage( System.Object message  ){

	}

	public static new  void LogError( System.Object message  ){

	}
	
		public static new void LogWarning( System.Object message  ){

	}
	
		public static new void LogWarning( System.Object message  , System.Object context   ){

	}

	public static void LogMessage( System.Object message  , System.Object context   ){

	}
	
}
