/*
 * Lets the player choose one of three backdrops. Each button swaps the floor and background
 * MeshRenderer materials at once, without a scene reload, and stores the chosen name under the
 * FONDO preference key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class managerBackGround: MonoBehaviour {

	public Button desert, room, wall;
	public GameObject floor, background;
	public Material desertMaterial, roomMaterial, wallMaterial, desertMaterialFloor, roomMaterialFloor,wallMaterialFloor;

	// Use this for initialization
	void Start () {
		desert.onClick.AddListener(()=>{
			change (desertMaterialFloor,desertMaterial, AjusteEnum.DESERT);
		});
		room.onClick.AddListener(()=>{
			change (roomMaterialFloor,roomMaterial,AjusteEnum.ROOM);
		});
		wall.onClick.AddListener(()=>{
			change (wallMaterialFloor,wallMaterial,AjusteEnum.WALL);
		});
	}

	private void change(Material floorMaterial,Material backgroundMaterial, string nameBackground){
		floor.GetComponent<MeshRenderer>().material = floorMaterial; 
		background.GetComponent<MeshRenderer>().material = backgroundMaterial; 

		PlayerPrefs.SetString (AjusteEnum.FONDO, nameBackground);
	}	
}
