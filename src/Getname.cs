/*
 * Asks for a player name once. If one was saved before, the main menu loads at start; otherwise
 * the continue button saves a non-empty name and a flag, then loads the menu while a loading
 * screen is drawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class Getname : MonoBehaviour {

	public Texture2D Cont;
	private bool isloading;
	public Texture2D loading;
	public Texture2D loadingbar;

	public GameObject getName;
	string userName;
	
	public Button ContBtn;

	private int nameEnteredValue;

	public AudioSource turbo;
	void Start () {

		isloading=false;

		
	ContBtn.onClick.AddListener(OnContinue);

	nameEnteredValue = PlayerPrefs.GetInt("NameEntered");
	// NameEntered becomes 1 only after OnContinue saves a name, so later launches skip the prompt.
	if (nameEnteredValue == 1)
		{
			isloading=true;
        	Application.LoadLevel("MainMenu");
		}
	}
	
	// Update is called once per frame
	void Update () {


	}
void OnContinue () {
        turbo.Play();
		userName =   getName.GetComponent<Text>().text;
					if (userName!= string.Empty) 
					{	
						isloading=true;
                		PlayerPrefs.SetString("UserEnteredName", userName );
						PlayerPrefs.SetInt("NameEntered",1);
                        PlayerPrefs.Save();
						Application.LoadLevel("MainMenu");
					}
    }
	
	void OnGUI()
	{
		  if (isloading)
               {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loading);
                GUI.DrawTexture(new Rect(Screen.width*0.305f,Screen.height*0.58f,Screen.width*0.3908f,Screen.height*0.037f), loadingbar);
               }
		}
}
