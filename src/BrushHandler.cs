/*
 * Keeps a brush following the mouse and shows a task-specific brush image at a per-task offset.
 * Awake derives four offsets from the brush collider size. Update moves this object to the mouse's
 * world point, lowered by half the collider height. ShowBrushForType picks the sprite and offset
 * for types 2, 5, 6 and 7, and hides the brush for any other type.
 */
using UnityEngine;

public class BrushHandler : MonoBehaviour 
{
	public Camera cam;

	public GameObject BrushObject;

	tk2dSprite BrushSprite;
	BoxCollider objCollider;

	Vector3 taskOffsetVec1;
	Vector3 taskOffsetVec2;
	Vector3 taskOffsetVec3;
	Vector3 taskOffsetVec4;

	// Use this for initialization
	void Awake () 
	{
		objCollider = BrushObject.GetComponent<BoxCollider>();
		BrushSprite = BrushObject.GetComponent<tk2dSprite>();

		// Offsets scale with the collider, so a 1x1 collider gives (2, -3.5, 0) here.
		taskOffsetVec1 = new Vector3(objCollider.size.x*2.0f,objCollider.size.y*-3.5f,0.0f);
		taskOffsetVec2 = new Vector3(objCollider.size.x*1.8f,objCollider.size.y*-3.0f,0.0f);
		taskOffsetVec3 = new Vector3(objCollider.size.x*1.1f,objCollider.size.y*-0.7f,0.0f);
		taskOffsetVec4 = new Vector3(objCollider.size.x*0.1f,objCollider.size.y*2.0f,0.0f);

		BrushObject.transform.localPosition = taskOffsetVec1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 offsetPos = cam.ScreenToWorldPoint(Input.mousePosition);
		offsetPos.y -= objCollider.size.y*0.5f;
		// Keeps this object's current depth instead of the z that ScreenToWorldPoint returns.
		offsetPos.z = this.transform.position.z;

		this.transform.position = offsetPos;
	}

	public void ShowBrushForType(int type) 
	{
		if(type == 2) 
		{
			BrushSprite.SetSprite("task2 brush");
			BrushObject.SetActive(true);
			BrushObject.transform.localPosition = taskOffsetVec1;
		}
		else if(type == 5) 
		{
			BrushSprite.SetSprite("task5 brush");
			BrushObject.SetActive(true);
			BrushObject.transform.localPosition = taskOffsetVec2;
		}
		else if(type == 6) 
		{
			BrushSprite.SetSprite("task6 brush");
			BrushObject.SetActive(true);
			BrushObject.transform.localPosition = taskOffsetVec3;
		}
		else if(type == 7) 
		{
			BrushSprite.SetSprite("task7 brush");
			BrushObject.SetActive(true);
			BrushObject.transform.localPosition = taskOffsetVec4;
		}
		else 
		{
			BrushObject.SetActive(false);
		}
	}

	public void HideBrush() 
	{
		BrushObject.SetActive(false);
	}
}
