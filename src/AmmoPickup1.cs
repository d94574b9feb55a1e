using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AmmoPickup1 : MonoBehaviour{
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
	bool buyPressed=false;
	bool loadSceneSpawned=false;

	public virtual void  Start (){
	}

	public virtual void  Update (){
		// F is read once a frame, as physics steps may run several times or not at all in one.
		if(Input.GetKeyDown("f")) buyPressed=letters;
	}

	public virtual void  OnTriggerStay ( Collider other  ){
		bool yourGun=true;
		letters=true;
		if((ammo1 && ammo2 && buyPressed)){
			buyPressed=false;
			// One press made inside the trigger buys once. A purchase needs money strictly above
			// ammoCost.
			if((gun1.active==yourGun) && money>ammoCost){
				ammo1.totalAmmo=500;
				money=money-ammoCost;
				purchaseSound.Play();
			}
			// Each active gun is refilled and charged separately: 2500 buys both and leaves 500.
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
			Instantiate(LoadScenePrefab,transform.position,transform.rotation);
		}
	}
}
