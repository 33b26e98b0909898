/*
 * Keeps a four-page horizontal scroll view aligned to one page. Awake picks the page from
 * LEVEL_NO, at fifteen stages per page. While dragging, Update tracks the page under the content's
 * x position; after release it eases x toward that page every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollManager : MonoBehaviour
{
	public bool isScrolling;
	public RectTransform content;
	
	public int currentView;
	
	public float xPos;
	
	void Awake()
	{
		print ("Level No"+PlayerPrefs.GetInt ("LEVEL_NO", 0));
		
		// LEVEL_NO 20 gives page 2 and 0 or less gives page 1; a value above 60 keeps the
		// serialized currentView.
		if(PlayerPrefs.GetInt ("LEVEL_NO", 0) <= 15)
		{
			currentView = 1;
		}
		
		else if(PlayerPrefs.GetInt ("LEVEL_NO", 0) > 15 && PlayerPrefs.GetInt ("LEVEL_NO", 0) <= 30 )
		{
			currentView = 2;
		}
		
		else if(PlayerPrefs.GetInt ("LEVEL_NO", 0) >30 && PlayerPrefs.GetInt ("LEVEL_NO", 0) <= 45 )
		{
			currentView = 3;
		}
		
		else if(PlayerPrefs.GetInt ("LEVEL_NO", 0) > 45 && PlayerPrefs.GetInt ("LEVEL_NO", 0) <= 60)
		{
			currentView = 4;
		}
	}
	
	public void onScroll(Vector2 vec)
	{
	}
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(isScrolling)
		{
			if(content.transform.localPosition.x <= 0 && content.transform.localPosition.x > -640)
			{
				currentView = 1;
			}
			
			else if(content.transform.localPosition.x <= -640 && content.transform.localPosition.x > -1920)
			{
				currentView = 2;
			}
			
			else if(content.transform.localPosition.x <= -1920 && content.transform.localPosition.x > -3200)
			{
				currentView = 3;
			}
			
			else if(content.transform.localPosition.x <= -3200 && content.transform.localPosition.x > -3840)
			{
				currentView = 4;
			}
			
		}
		// Page n rests at x = -1280(n-1), so page 3 rests at -2560; each frame closes a deltaTime
		// fraction of the gap.
		xPos = Mathf.Lerp(content.transform.localPosition.x,((1280*currentView)-1280)*-1,Time.deltaTime*1f);
		
		if(!isScrolling)
		snap ();
	}
	
	public void beginDrag()
	{
		CancelInvoke("endDragNow");
		isScrolling = true;
	}
	
	public void endDrag()
	{
		// Snapping waits a second after release; beginDrag cancels this pending reset.
		Invoke("endDragNow",1f);	
		
	}
	
	void endDragNow()
	{
		isScrolling = false;
	}
	
	void snap()
	{
		content.transform.localPosition = new Vector2(xPos,content.transform.localPosition.y);
	}
}
