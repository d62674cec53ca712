/*
 * Each GUI pass draws an editable box holding up to 200 characters and copies its text into this
 * object's TextMesh.
 */
using System;
using UnityEngine;

[Serializable]
public class text_area : MonoBehaviour
{
	private string stringToEdit;

	public text_area()
	{
		stringToEdit = "Hello";
	}

	public void Start()
	{
	}

	public void OnGUI()
	{
		stringToEdit = GUI.TextArea(new Rect(10, 10, 100, 100), stringToEdit, 200);
		((TextMesh)transform.gameObject.GetComponent(typeof(TextMesh))).text = stringToEdit;
	}
}
