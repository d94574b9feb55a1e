using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AmmoPickup : MonoBehaviour{
	public GunAmmo ammo1;
	public GunAmmo ammo2;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject LoadScenePrefab;
	public bool letters=false;
	public GUIStyle letterGUI;
	public int money=0;
	public int ammoCost=1000;
	public AudioSource purchaseSound;
	public GameObject prefab;
	public AudioSource slogan;
	bool buyPressed=false;
	bool loadSceneSpawned=false;

	/// <summary>
	/// Reads F once a frame, as physics steps may run several times or not at all in one. A press
	/// counts only while inside the trigger.
	/// </summary>
	public virtual void  Update (){
		if(Input.GetKeyDown("f")) buyPressed=letters;
	}

	/// <summary>
	/// Runs each physics step while any collider is inside the trigger. Money must exceed ammoCost,
	/// so 1000 against a cost of 1000 buys nothing.
	/// </summary>
	public virtual void  OnTriggerStay ( Collider other  ){
		bool yourGun  =true;
		letters=true;
		if((ammo1 && ammo2 && buyPressed)){
			buyPressed=false;
			if((gun1.active==yourGun) && money>ammoCost){
				ammo1.totalAmmo=500;
				money=money-ammoCost;
				purchaseSound.Play();
			}
			// Checked after the first purchase, so with both guns active and money 2500, both
			// refill and 500 remains.
			if((gun2.active==yourGun) && money>ammoCost){
				ammo2.totalAmmo=500;
				money=money-ammoCost;
				purchaseSound.Play();
			}
		}
	}

	public virtual void  OnTriggerExit ( Collider other  ){
		letters=false;
		buyPressed=false;
	}

	public virtual void  OnGUI (){
		GUI.Label(new Rect(Screen.width-368,27,200,25),"Score : "+money,letterGUI);
		if((money==2000) && !loadSceneSpawned){
			loadSceneSpawned=true;
			slogan.Play();
			Instantiate(LoadScenePrefab,transform.position,transform.rotation);
		}
	}
}
