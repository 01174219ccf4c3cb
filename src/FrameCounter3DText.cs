/*
 * Start fetches this object's TextMesh, then a coroutine writes Util.Framerate into its text once
 * per second for as long as the object runs.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class FrameCounter3DText : MonoBehaviour 
{
	TextMesh TM ;

	public void Start()
	{
		TM = this.gameObject.GetComponent<TextMesh>();
		StartCoroutine(ShowFramerate());
	}

	public void Main()
	{
	}

 	public IEnumerator ShowFramerate()
	{
		while (true)
		{
			yield return new WaitForSeconds(1.0f);
			TM.text = "framerate : " + Util.Framerate.ToString();
		}
	}
}
