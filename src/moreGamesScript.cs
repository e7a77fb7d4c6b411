/*
 * A more-games screen. On first open, a coroutine fetches a JSON list of games for packageName and
 * builds one button per entry under content. It then starts each button's icon load and measures
 * the scroll length. initDisplay separately stretches the header, footer and background to the
 * screen, and close hides this screen and shows prevScreen again.
 */
using UnityEngine;
using System.Collections;

public class moreGamesScript : MonoBehaviour {

	public GameObject prevScreen;
	public string packageName;
	
	private int iconNumber;
	/// <summary>
	/// Static, so every instance shares this row counter and it keeps counting across loads. It
	/// starts at 1, so the first row sits one step below initPos.
	/// </summary>
	public static int listNum = 1;
	public static float initPos;
	

//	parent compoents
	public tk2dTiledSprite header;
	public tk2dTiledSprite footer;
	public tk2dTiledSprite bg;
	public moreGamesButScript button;
	public tk2dUIScrollableArea scroll;
	public GameObject content;
	

	/// <summary>
	/// Set only at the end of init, so open starts a fetch again if an earlier one never finished.
	/// </summary>
	private bool loaded = false;

	void Start () {
	  	
	}

	public void initDisplay(){
		
		// The header is pinned to the top screen edge and the footer to the bottom, slightly
		// nearer the camera than bg on z.
		Vector3 headerPos = new Vector3(0, tk2dCamera.Instance.ScreenExtents.yMax , -0.2f);
		Vector3 footerPos = new Vector3(0, tk2dCamera.Instance.ScreenExtents.yMin , -0.2f);
		
		Vector2 headDims = new Vector2(Screen.currentResolution.width, 95f);
		Vector2 footDims = new Vector2(Screen.currentResolution.width, 109f);
		
		header.transform.position = headerPos;
		footer.transform.position = footerPos;
		bg.transform.position = new Vector3(0,0,0);
		
		header.dimensions = headDims;
		footer.dimensions = footDims;
		bg.dimensions = new Vector2(Screen.currentResolution.width ,Screen.currentResolution.height );
		
		Debug.Log(bg.dimensions);
	}

	IEnumerator init(){
		Debug.Log(bg.dimensions);
		
		//adjust start pos to include header
		initPos = header.transform.position.y - 0.22f;
		
		Debug.Log("loading start " + packageName);
		
		// request json data
		WWW fetcher = new WWW( "https://moregames.example/a/websites/android/moregames/json.php?game=" + packageName + "&service=gg123" );
		// Yielding the WWW suspends the coroutine until the request completes.
		yield return fetcher;
		
		Debug.Log("loading end");
		JSONObject data = new JSONObject(fetcher.text);
		iconNumber = data.list.Count;
		Debug.Log(iconNumber);
		
		ArrayList buttonList = new ArrayList();
		
		for(int i = 0; i < iconNumber; i++){
			JSONObject dataObj = data[i];
			
			string gameName = dataObj.GetField("name").str;
			string iconUrl = dataObj.GetField("icon").str;
			string gameUrl = dataObj.GetField("url").str;
			string gameDesc = dataObj.GetField("description").str;
			
			// Each row sits 1.4 units below the previous one: listNum 1 gives initPos - 1.4 and
			// listNum 2 gives initPos - 2.8.
			moreGamesButScript but = Instantiate(button, new Vector3(0,initPos - listNum * 1.4f) , Quaternion.identity ) as moreGamesButScript;
			but.title = gameName;
			but.description = gameDesc;
			but.icon_url = iconUrl;
			// Removes every backslash from the link.
			but.url = gameUrl.Replace("\\",string.Empty);
			// Passes true for even row numbers and false for odd ones.
			but.updateDisplay(listNum % 2 == 0);
			but.transform.parent = content.transform;
			
			listNum ++;
			
			buttonList.Add(but);
		}
		
		
		// With three entries listNum ends at 4, giving 2 * 2.3 - 0.55 = 4.05. The measured length
		// below replaces this value.
		scroll.ContentLength = (listNum-2) * 2.3f - 0.55f;
		
		// Icons start loading only after all buttons exist.
		for(int i = 0; i < buttonList.Count; i++){
			Debug.Log("load icon " + i);
			moreGamesButScript val = buttonList[i] as moreGamesButScript;
			val.loadIcon();
		}
		
		loaded = true;
		scroll.ContentLength = scroll.MeasureContentLength();
	}

	public void open(){
		
		
		gameObject.SetActive(true);
		
		if(!loaded){
			StartCoroutine(init());
		}
		
	}
	
	public void close(){
		if(!loaded){
			StopCoroutine("init");
		}
		
		if(prevScreen != null){
			prevScreen.transform.position = new Vector3(0,0);
			prevScreen.SetActive(true);
		}
		
		gameObject.SetActive(false);	
	}
	
	void Update () {
	
	}
}
