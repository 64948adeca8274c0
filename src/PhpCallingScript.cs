/*
 * Links the player's credits to a remote server over HTTP GET requests sent with WWW coroutines.
 * While the device has a network connection, Update picks a path. A stored Facebook id starts
 * CheckUser once, which loads credits or registers the user. With no id, a device-id guest check
 * runs once, which loads credits or registers with 800. Static one-shot flags then start score
 * uploads. Results flow into TotalCredit, forCalculateTotalcredit and isResponceServer on
 * MainGameFunctionality.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

public class PhpCallingScript : MonoBehaviour
{
	GameObject  MainGameScriptGO;
	MainGameFunctionality MGO;

	public string deviceID;
	public bool isGuestgetuid;
	/// <summary>
	/// These static flags outlive this component. The two alreadyRegistered flags are read and
	/// cleared here, and nothing in this script sets them.
	/// </summary>
	public static bool isFBgetuid;
	public static bool isFBUseralreadyRegistered;
	public static bool isGuestalreadyRegistered;

	public static string   facebookUserid;
	public static string    facebookusername;

	public List<GameObject> testgo;

	void Start ()
	{
		 MainGameScriptGO= GameObject.Find("GameCode");
		 MGO=MainGameScriptGO.GetComponent<MainGameFunctionality>();

		// The device id is read once and used as the uid in every guest and registration request.
		deviceID = iPhoneSettings.uniqueIdentifier;
	}

	void Update()
	{
		if (iPhoneSettings.internetReachability == iPhoneNetworkReachability.ReachableViaCarrierDataNetwork ||
			iPhoneSettings.internetReachability == iPhoneNetworkReachability.ReachableViaLocalAreaNetwork) 
		{

			// PlayerPrefs.GetString returns an empty string for a missing key, so an absent
			// Facebook id takes the guest path below.
			facebookUserid=PlayerPrefs.GetString("FBuserid");
			facebookusername=PlayerPrefs.GetString("FBusername");

			if (!isFBgetuid && facebookUserid != string.Empty) 
			{
			
			Debug.Log("Getting FB user ID");
				// Coroutines are started by name string, so renaming CheckUser or any other
				// coroutine here breaks its start without a compile error.
				StartCoroutine("CheckUser");

				isFBgetuid = true;

				// Raises useridRep to at least 2. The guest branch requires useridRep to be 0, so
				// once a Facebook id has been seen, the guest check is not attempted again.
				if(PlayerPrefs.GetInt("useridRep")<2){
				PlayerPrefs.SetInt("useridRep",2);
			}
			}

			else if (!isGuestgetuid && facebookUserid == string.Empty && PlayerPrefs.GetInt("useridRep")==0 && PlayerPrefs.GetInt("guestreg")==0) 
			{
				Debug.Log("Getting guest user ID");
				StartGameAsGuest ();
				isGuestgetuid = true;
			}

			// Each score upload is one-shot: its flag is cleared right after the coroutine starts,
			// so another upload needs that flag set again.
			if (facebookUserid == string.Empty && PlayerPrefs.GetInt("guestreg")==0) 
			{
				if (isGuestalreadyRegistered)
				{

					Debug.Log("Guest is already registered and updating guest score");
					StartCoroutine("UpdateGuestScore");
					isGuestalreadyRegistered=false;
				}
		 } else 
			{
		
				if(isFBUseralreadyRegistered)
				{

					Debug.Log("FB is already registered and updating FB score");
					StartCoroutine("UpdateFacebookScore");
					isFBUseralreadyRegistered=false;
				}
		}

	}
}

	public void StartGameAsGuest()
	{
		StartCoroutine("CheckGuestUser");
		Debug.Log("CheckGuestUser");
	}

	private IEnumerator CheckGuestUser()
	{
		string url="http://slotserver.example/SlotMachine/BloodRomance_Database/deviceid.php?uid="+
				    deviceID;

		WWW check=new WWW(url);

		yield return check;

		int credit;
		// The server answers with either a credit number or "N". Any other reply changes neither
		// credits nor isResponceServer.
		if(int.TryParse(check.text, out credit))
		{

				MGO. TotalCredit=credit;
				MGO. isResponceServer=true;

			Debug.Log("guest already Registered");
		}

		else if(check.text=="N")
		{
			// The 800 is set before RegisterGuest starts, and its URL is built before its first
			// yield, so the registration sends score 800.
			MGO.TotalCredit=800;
			StartCoroutine("RegisterGuest");
			 
			 // This runs after RegisterGuest has already started, so a failed registration later
			 // sets the flag back to false.
			 MGO.isResponceServer=true;

			Debug.Log("guest not registered");
		}
		 
		 // This runs on every reply, copying TotalCredit even when neither branch matched.
		 MGO. forCalculateTotalcredit=MGO.TotalCredit;

	}

	private IEnumerator RegisterGuest()
	{
		string url="http://slotserver.example/SlotMachine/BloodRomance_Database/registerguest.php?uid="+
			deviceID+"&score="+MGO.TotalCredit;

		WWW reg=new WWW(url);

		yield return reg;

		// Only an exact "Y" counts as success.
		if(reg.text=="Y")
		{
			Debug.Log("guest Registration successfull");
		}
		 
		else
		{
			MGO.isResponceServer=false;

			Debug.Log("guest Registration failed");
		}

	}

	public IEnumerator UpdateGuestScore()
	{
		string postScore = "http://slotserver.example/SlotMachine/BloodRomance_Database/scorepostguest.php?uid="+
			deviceID+"&score="+MGO.TotalCredit;

		WWW post=new WWW(postScore);

		yield return post;

		if(post.text=="Y")
		{
		
			Debug.Log("guest Score Updated");
		}
		else
		{
			Debug.Log("guest Score Not Updated");
		}

	}

	public IEnumerator UpdateFacebookScore()
	{
		string postScore = "http://slotserver.example/SlotMachine/BloodRomance_Database/facebookscorepost.php?facebookid="+
			 facebookUserid+"&score="+MGO.TotalCredit;
		
		WWW post=new WWW(postScore);

		yield return post;

		if(post.text=="Y")
		{

			Debug.Log("user Score Updated");
			// Only a confirmed upload marks the server as answered and records the uploaded
			// credits as the new baseline.
			MGO.isResponceServer=true;
			MGO.forCalculateTotalcredit=MGO.TotalCredit;
		}
		else
		{
			Debug.Log("user Score Not Updated");
		}

	}

	private IEnumerator NewUserRegistration()
	{
			string registerUserURL = "http://slotserver.example/SlotMachine/BloodRomance_Database/facebookregister.php?facebookid="
			+facebookUserid+"&facebookname="+WWW.EscapeURL(facebookusername ?? string.Empty)+"&uid="+deviceID;

			WWW registerUser_post=new WWW(registerUserURL);

			Debug.Log(registerUserURL);

			yield return registerUser_post;
		
		if(registerUser_post.text=="Y")
		{
		
			Debug.Log("New User Registered");
		}
		else
		{
			Debug.Log("Not Registered");
		}
	}

	private IEnumerator CheckUser()/*Check Whether is New user or not IF existing USER then return the score made previously */
	{

		Debug.Log("Checking user");

		string url="http://slotserver.example/SlotMachine/BloodRomance_Database/facebookid.php?facebookid="
			+facebookUserid;
		WWW post=new WWW(url);

		yield return post;
		
		int credit;
		// A numeric reply is the stored credit, and it becomes both TotalCredit and the baseline.
		// "N" starts NewUserRegistration; any other reply leaves everything unchanged.
		if(int.TryParse(post.text, out credit))
		{
		
			Debug.Log("User already der");
		MGO.TotalCredit=credit;
		MGO. forCalculateTotalcredit=MGO.TotalCredit;

			MGO.isResponceServer=true;	
		}

		else if(post.text=="N")
		{
		
			Debug.Log("New User");
			StartCoroutine("NewUserRegistration");
		}



	}




	 
}
