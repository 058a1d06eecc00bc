/*
 * Puts this object's renderer on the sorting layer NazivLayera: Start uses sortingOrder plus one,
 * while RefreshText uses sortingOrder unchanged.
 */
using UnityEngine;

public class TextLayer : MonoBehaviour
{

	public int sortingOrder;
    public string NazivLayera = "Default";
	
	void Start ()
	{
		gameObject.GetComponent<Renderer>().sortingLayerName = NazivLayera;
		gameObject.GetComponent<Renderer>().sortingOrder = sortingOrder + 1;
	}

	public void RefreshText()
	{
		gameObject.GetComponent<Renderer>().sortingLayerName = NazivLayera;
		gameObject.GetComponent<Renderer>().sortingOrder = sortingOrder;
	}
}
