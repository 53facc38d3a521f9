/*
 * Serializable pay-table state: current page index, camera, page objects and the setaBackPage
 * object.
 */
using UnityEngine;

[System.Serializable]
public class PayTableInfo {
	
	public int indicePagePayTable;
	public Camera mainCamera;
	public GameObject[] payTablePage;
	
	public GameObject setaBackPage;
	
}
