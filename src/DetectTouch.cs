using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Selects a block by touch; blocks among the last played are marked red and cannot start a move.
/// </summary>
public class DetectTouch : MonoBehaviour{
	public Button startButton;
	public Material woodRed;
	public Material selectMaterial;
	private string changedFichaName;
	private Material lastChangedMaterial;
	public Text choseOtherFicha;
	private Estados estado;
	/// <summary>
	/// Static, so the selection survives and is shared between instances.
	/// </summary>
	private static GameObject selectObject;
	private movimientos playPauseMovimientos;
	private string idioma;
	
	void Awake () {
		estado = base.gameObject.GetComponentInChildren<Estados> ();
		playPauseMovimientos = GameObject.Find ("Canvas").GetComponent<movimientos> ();
	}
	
	void Start () {
		idioma = PlayerPrefs.GetString(AjusteEnum.IDIOMA);
		startButton.onClick.AddListener (() => {
			// The selection is handed over only when start is pressed.
			estado.cubeSelect=selectObject;
		});
	}
	void Update () {
		if ((Input.GetMouseButtonDown (0) || Input.touchCount > 0)) {
			// Selection is ignored while a block is being moved.
			if(!estado.isActive()){
				changePropertiesToFichas ();
			}
		}
	}
	
	void changePropertiesToFichas(){
		// Uses mousePosition even for touches, where Unity maps the first touch to it.
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit)) {
			GameObject touchedObject = hit.transform.gameObject;
			if (touchedObject.tag.Equals("fichas")) {
				// Restore the previous pick before marking the new one, or its material would be
				// lost.
				setOriginalPropertiesToLastSelect();
				if(isLastFichas(touchedObject.name)){//si es el movimiento anterior
					setPropertiesToNewFicha(touchedObject,woodRed);
					playPauseMovimientos.showStartButton(false);
					if(idioma.Equals(AjusteEnum.INGLES)){
						choseOtherFicha.text=AjusteEnum.MOVE_OTHER_TAB.ingles;
					}else{
						choseOtherFicha.text=AjusteEnum.MOVE_OTHER_TAB.espanol;
					}
				}else{
					choseOtherFicha.text=string.Empty;
					setPropertiesToNewFicha(touchedObject,selectMaterial);
					playPauseMovimientos.showStartButton(true);
				}
			}
		}
	}
	
	bool isLastFichas(string touchName){
		List<string> ultimasFichas = estado.ultimasFichas;
		foreach (string name in ultimasFichas) {
			if(touchName.Equals(name)){
				return true;
			} 
		}
		return false;
	}

	void setPropertiesToNewFicha(GameObject touchedObject,Material newMaterial){
		selectObject=touchedObject;
		changedFichaName=selectObject.name;         //guarda la ficha seleccionada actual		
		estado.setSelectedFicha(changedFichaName);	  //envia el mensaje del nombre de la ficha elegida al estado global del juego
		MeshRenderer mr=selectObject.GetComponent<MeshRenderer>();//substraigo los meshRenderer del la ficha tocada
		lastChangedMaterial=mr.material;//guarda el material que posee para volverselo a poner cuando no la elija mas
		mr.material=newMaterial;//le asigna el material elegido
	}
	
	public void setOriginalPropertiesToLastSelect(){
		// Find by name returns null before any selection, and the check below covers that.
		GameObject lastSelect=GameObject.Find(changedFichaName);
		if(lastSelect!=null){          //si existe alguna ficha seleccionada la vuelve a su estdo original
			MeshRenderer mr=lastSelect.GetComponent<MeshRenderer>();//substraigo los meshRenderer del la ficha tocada
			mr.material=lastChangedMaterial;//cambio el material de la ficha tocada
			BlockMover blockMover=lastSelect.GetComponent<BlockMover>();//obtengo los valores que poseen las fichas
			if(blockMover!=null){
				Destroy(blockMover);//elimina los atributos que poseia la ficha la ultima vez que fue seleccionada	
			}
		}
	}
}
