/*
 * Shared input and mode state for SuperMover. It holds paired ClickDown/ClickUp flags for each
 * on-screen direction, accelerometer baseline offsets, camera inversion and control-mode flags.
 * SuperMover subtracts the baselines from the device reading and clears a direction's Down and Up
 * flags together once both are set.
 */
using UnityEngine;

public class SuperEstados : MonoBehaviour {

	public bool invertPosicionCamera{get;set;}

	public float AccelerationZ{ get; set;}

	public float AccelerationX{ get; set;}

	public bool MoveTopClickUp{ get; set;}

	public bool MoveTopClickDown{ get; set;}

	public bool MoveLowClickUp{ get; set;}

	public bool MoveLowClickDown{ get; set;}

	public bool MoveRighClickUp{ get; set;}

	public bool MoveRighClickDown{ get; set;}

	public bool MoveLeftClickUp{ get; set;}

	public bool MoveLeftClickDown{ get; set;}

	public bool MoveIzquierdaClickUp{ get; set;}

	public bool MoveIzquierdaClickDown{ get; set;}

	public bool MoveEnfrenteClickUp{ get; set;}

	public bool MoveEnfrenteClickDown{ get; set;}

	public bool MoveAtrasClickUp{ get; set;}

	public bool MoveAtrasClickDown{ get; set;}

	public bool MoveDerechaClickUp{ get; set;}

	public bool MoveDerechaClickDown{ get; set;}

	public bool typeGameAccelerometer{ get; set;}

	public GameObject cubeSelect;

	public float originalMass{ get; set;}



}
