/*
 * Holds a float value per object, 1 by default and editable in the Unity inspector.
 */
using UnityEngine;

public class valorFicha : MonoBehaviour
{

	public float valor =   1f;
}
