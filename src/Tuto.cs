/*
 * Shows the numbered tutorial steps as floating text next to game objects, driven by the static
 * step counter GameLoop._Tutorial. Awake looks up the scene objects by name. Update moves the
 * pointer object, recomputes the anchor point and picks a message for the current step. OnGUI
 * draws that message centred on screenPosition every GUI pass. Step 9 ends the tutorial: it shows
 * a start banner briefly, saves a first-run flag and switches to step -1, which hides the tutorial
 * objects once.
 */
using UnityEngine;

public class Tuto : MonoBehaviour {

	
	public GUIStyle smallFont;
	public float hight, width;
	public int type;
	public int num;
	
	public static GameObject _GameObjectTuto;
	public static GameObject _GameObjectpage;
	
	public Font Font;
	/// <summary>
	/// Text drawn by OnGUI, and an empty string hides the label.
	/// </summary>
	string ms = " ";

	public GameObject Sp1,Sp2,Sp3,LetStart;
	
	public bool _IsEndTuto;

	public float PageScale;
	Vector2 size;
	Vector3 screenPosition;
	/// <summary>
	/// GameObject.Find only returns active objects, so LetStart must be active when the scene loads
	/// before it is hidden here.
	/// </summary>
	void Awake()
	{
		LetStart = GameObject.Find("LetStart");
		LetStart.SetActive(false);
		_GameObjectTuto = GameObject.Find("Tuto");
		_GameObjectpage = GameObject.Find("BG_Page");
		
		Sp1 = GameObject.Find("Sp1");
		Sp2 = GameObject.Find("Sp2");
		Sp3 = GameObject.Find("Sp3");
		
	}
	
	
	
	void Start () 
	{
		screenPosition = Camera.main.WorldToScreenPoint(transform.position);
		// Screen coordinates count y up from the bottom while GUI coordinates count it down from
		// the top, so y is flipped for OnGUI.
		screenPosition.y = Screen.height - screenPosition.y;
		
		
		if(GameLoop._Tutorial == 0)
		{
			ms = string.Empty;
			
		}
		
		// Starts the page collapsed on x so that step 0 can grow it.
		_GameObjectpage.transform.localScale = new Vector3(0,_GameObjectpage.transform.localScale.y,_GameObjectpage.transform.localScale.z);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameLoop._Tutorial == 0)
		{
			_IsEndTuto = false;
			
			
			
			_GameObjectTuto.transform.position = GameLoop.Instance.ClassBlocks[0].transform.position;
			
			// The page widens by 0.05 each frame until the scale passes 0.9, and only then does
			// the step 0 text appear.
			if(PageScale <= 0.9f)
			{
				PageScale += 0.05f;
				_GameObjectpage.transform.localScale = new Vector3(PageScale,_GameObjectpage.transform.localScale.y,_GameObjectpage.transform.localScale.z);
				
			}
			else
			{
				ms = "Put number from 3 Block into table,\nsuch that their sum is equal to the value \nof that column or row.";
				
			}
			
		}
		if(GameLoop._Tutorial == 1)
		{
			
			ms = "Put here : 3 + 5 + 2 + 1 + 2 = 13";
			
			
			_GameObjectTuto.transform.position = GameLoop.Instance.ClassNums[3]._Position;
			
		}
		else if(GameLoop._Tutorial == 2)
		{
			_GameObjectpage.transform.position = Vector3.zero;
			_GameObjectTuto.transform.position = Sp1.transform.position;
			
			// The anchor is recomputed from this component's own transform each frame in steps 2
			// to 4; steps 0 and 1 keep the anchor from earlier frames.
			screenPosition = Camera.main.WorldToScreenPoint(transform.position);
			screenPosition.y = Screen.height - screenPosition.y;
			
			ms = "Click here to renew 3 Block";
			
		}
		else if(GameLoop._Tutorial == 3)
		{
			_GameObjectpage.transform.position = Vector3.zero;
			_GameObjectTuto.transform.position = Sp2.transform.position;
			
			screenPosition = Camera.main.WorldToScreenPoint(transform.position);
			screenPosition.y = Screen.height - screenPosition.y;
			
			ms = "Click here to delete 1 number in table";
			
		}
		else if(GameLoop._Tutorial == 4)
		{
			
			
			_GameObjectpage.transform.position = Vector3.zero;
			_GameObjectTuto.transform.position = GameLoop.Instance.ClassNums[5]._Position;
			
			screenPosition = Camera.main.WorldToScreenPoint(transform.position);
			screenPosition.y = Screen.height - screenPosition.y;
			ms =  "Click here to delete 1 number in table";
			
		}
		
		
		
		if(GameLoop._Tutorial == 9)
		{
			
			GameLoop.Score.Set(0);
			// Switching to -1 right away makes this block run only once, and the -1 branch below
			// hides the tutorial in the same frame.
			GameLoop._Tutorial = -1;
			
			
			LetStart.SetActive(true);
			// Hides the banner again 1.5 seconds later through MyDestroy.
			Invoke("MyDestroy",1.5f);
			PlayerPrefs.SetInt("_FirstRun4",1);
			
			
		}
		// _IsEndTuto stops the objects from being deactivated again on later frames.
		if(!_IsEndTuto && GameLoop._Tutorial == -1)
		{
			_IsEndTuto = true;
			_GameObjectpage.SetActive(false);
			
			_GameObjectTuto.SetActive(false);
			
		}
		
	}
	
	
	public void MyDestroy()
	{
		LetStart.SetActive(false);
	}
	
	void OnGUI()
	{
		
		smallFont = new GUIStyle( GUI.skin.label );
		
		smallFont.font = Font;
		
		// The text scales with the screen, for example 700 / 35 = 20 pixels on a 700-pixel-high
		// screen.
		smallFont.fontSize = Screen.height / 35;
		
		GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		
		
		smallFont.normal.textColor = Color.blue;
		
		size = smallFont.CalcSize(new GUIContent(ms));
		// Centres the label on the anchor by shifting it left and up by half of its measured size.
		GUI.Label(new Rect(screenPosition.x-size.x/2,
		                   screenPosition.y - size.y / 2,
		                   size.x,
		                   size.y),ms, smallFont);
		
	}
	
}
