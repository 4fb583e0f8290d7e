using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Posts install statistics once per app run. The first Start builds a JSON body of language,
/// device ID, model, app version and OS, sends it with WWW, and a coroutine logs the result.
/// </summary>
public class QcStat : MonoBehaviour {


	private string Url = "http://stats.example/stat/api/web/index.php/game/open/YOUR_API_KEY";

	// Use this for initialization
	private static bool did = false;
	
	void Start () {
		// did is static and shared by all instances, so any QcStat started later in the same run
		// skips the post.
		if(did == true)
			return;
		
		Install();
		did = true;
	}
	
	void Install()
	{
		string data =
			"{"
			+"\"language\":\"" + Application.systemLanguage + "\", " +
				"\"deviceId\":\"" + SystemInfo.deviceUniqueIdentifier + "\", " +
				"\"deviceModel\":\"" + SystemInfo.deviceModel + "\", " +
				"\"version\":\"" + Application.version + "\"," +
				"\"operatingSystem\":\"" + SystemInfo.operatingSystem + "\"" +
				"}";
	

		
		
		Dictionary<string,string> headers = new Dictionary<string,string>();
		headers.Add("Content-Type", "application/json");
		
		byte[] pData = System.Text.Encoding.UTF8.GetBytes(data);
		WWW www = new WWW(Url, pData,headers);
		StartCoroutine("PostdataEnumerator", www);
	}
	
	IEnumerator PostdataEnumerator(WWW www)
	{
		// Yielding on the WWW suspends the coroutine until the request finishes. A null error
		// means it succeeded.
		yield return www;
		if (www.error == null)
			Debug.Log("Data Submitted");
		else
			Debug.Log(www.error);
	}
	
}
