/*
 * Runs the main menu: it reports menu state to the Android side, refreshes the lock and gift icons
 * every frame, and loads piano scenes. isClassic is static, so it survives scene loads, and only
 * an unlocked StudioPiano sets it false.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuHandler : MonoBehaviour
{
    public static bool isClassic = true;

    public GameObject menuPanel;
    public GameObject piaonModes;
    public GameObject gift;
	public GameObject suo;

    void Start()
    {
		Debug.Log ("主界面");
		Constant.GetInstance.changeState (1);
    }

    void Awake() {
    }


    void Update()
    {

		// A missing "Studio" key reads as 0, so the lock shows until a purchase stores 1.
		if (suo) 
			suo.SetActive(PlayerPrefs.GetInt("Studio")!=1);

		// The gift shows only while Java reports a reward and Studio is still locked.
		if(gift)
			gift.SetActive(Constant.GetInstance.getReward() && PlayerPrefs.GetInt("Studio")!=1);
    }

    public void Play()
    {
        Application.LoadLevel(1);
        isClassic = true;
    }

    public void PlayPianoModes()
    {
        piaonModes.SetActive(true);
        menuPanel.SetActive(false);

		Debug.Log ("选择模式");
		Constant.GetInstance.changeState (0);

    }

    public void ClassicPiano()
    {
        Application.LoadLevel(1);
        isClassic = true;
    }

    public void ModernPiano()
    {
        Application.LoadLevel(2);
        isClassic = true;
    }

    public void StudioPiano()
    {
		if(PlayerPrefs.GetInt("Studio") == 1)
		{
			Application.LoadLevel (1);
			isClassic = false;
		}else{
			Constant.GetInstance.pay(0);
		}
    }

	public void clickGift(){
		
		Constant.GetInstance.openVideo (0);
	}

	public void buySuccess(){
		
		PlayerPrefs.SetInt ("Studio", 1);
		suo.SetActive (false);
	}
		
	public void MoreApps()
    {
		Constant.GetInstance.clickYS ();
    }
		

	public void exit()
	{
		Constant.GetInstance.exit ();
	}

}
