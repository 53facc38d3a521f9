/*
 * Shows the splash for two seconds. When online, it first calls the PlayFab login and user-data
 * fetch. It then loads the "Menu" scene whatever their outcome.
 */
using System.Collections;
using System.Collections.Generic;
using AppAdvisory.Ads;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneSplashScreen : MonoBehaviour 
{	
	void Start () 
	{		
		StartCoroutine(LocalWaitForSeconds(2f));
	}		
	
	IEnumerator  LocalWaitForSeconds(float vTime)
	{
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{
			PlayFabTeste.Login();
			Debug.Log("Logged in PlayFab");
			PlayFabTeste.GetUserData();
		}
		yield return new WaitForSeconds(vTime);
		
		SceneManager.LoadScene("Menu");
	}
	
	/// <summary>
	/// Loads "Menu" whether or not the Google Play sign-in succeeds, and loads the autosave only
	/// after a successful sign-in.
	/// </summary>
	void SignGPG()
	{
		if(GooglPlayServicesTeste.SignService())
		{
			Debug.Log("Logged in GPG");
			GooglPlayServicesTeste.LoadAutoSave();
			SceneManager.LoadScene("Menu");
		}
		else
		{
			Debug.Log("Not logged in GPG");
			SceneManager.LoadScene("Menu");
		}
	}
}
