/*
 * Bridges game code to methods on the running Android activity through Unity's JNI wrappers, using
 * one lazily created shared instance. Query methods call a named Java method and cache its result
 * in a public field, whose default holds only until the first query; command methods pass a method
 * name, sometimes with one int, and return nothing.
 */
using UnityEngine;

public class Constant : MonoBehaviour{

	public static Constant instance;




	public int  nStatus;

	public bool bReward=true;

	public bool bOrder=true;

	public string sChannel="none";	

	public static Constant GetInstance
	{
		get
		{
			// Casting to object skips Unity's overloaded equality, so a new instance is made only
			// when the reference is truly null.
			if((object)instance == null)
			{
				Debug.Log("Constant instance");
				instance = new Constant ();
			}

			return instance;
		}
	}


	void Awake() {
		
	}


	public AndroidJavaObject getAndroidJo()
	{
		AndroidJavaClass jc=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("currentActivity");
		return jo;
	}

	/// <summary>
	/// Invokes a Java method with no arguments and no return value, looked up by name on the
	/// activity.
	/// </summary>
	public void androidJni(string name)
	{
		getAndroidJo().Call(name);
	}

	public int getStatus()
	{
		nStatus=getAndroidJo().Call<int>("getStatus");
		return nStatus;
	}

	public bool getReward(){
		
		bReward=getAndroidJo().Call<bool>("getReward");
		return bReward;
	}

	public bool getOrder(){

		bOrder=getAndroidJo().Call<bool>("getOrder");
		return bOrder;
	}

	public string getChannel(){

		sChannel=getAndroidJo().Call<string>("getChannel");
		return sChannel;
	}


	public void openInsert()
	{
		androidJni("openInsert");
	}

	public void openBanner()
	{

		androidJni("openBanner");
	}

	public void destroyBanner()
	{
		androidJni("destroyBanner");
	}

	public void openVideo(int num)
	{
		getAndroidJo().Call("openVideo",num);
	}

	public void exit()
	{
		androidJni("exit");
	}

	public void pay(int num)
	{
		getAndroidJo().Call("pay",num);
	}

	public void gameOver()
	{
		androidJni("gameOver");
	}

	public void changeState(int num)
	{
		Debug.Log ("changeState"+num);
		getAndroidJo().Call("changeState",num);
	}

	public void setScene(int num)
	{
		getAndroidJo().Call("setScene",num);
	}



	public void moreGame()
	{
		androidJni("moreGame");
	}

	public void clickYS()
	{

		androidJni("clickYS");

	}
}
