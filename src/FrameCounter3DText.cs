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
		// The cast is redundant, because GetComponent<TextMesh> already returns a TextMesh.
		TM = (TextMesh)this.gameObject.GetComponent<TextMesh>();
		StartCoroutine(Main2());
	}

	public void Main()
	{
	}

 	/// <summary>
 	/// Each second, the text is set to the current value of Util.Framerate.
 	/// </summary>
 	public IEnumerator Main2()
	{
		while (true)
		{
			yield return new WaitForSeconds(1.0f);
			TM.text = "framerate : " + Util.Framerate.ToString();
		}
	}
}
