/*
 * While button J is held, spawns mine at this object's pose and destroys this object.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[System.Serializable]
public class shipGUIKey : MonoBehaviour{
	public GameObject mine;

	public virtual void  Update (){
		if(CrossPlatformInputManager.GetButton("J")){
			Instantiate(mine,transform.position,transform.rotation);
			Destroy(gameObject);
		}
	}
}
