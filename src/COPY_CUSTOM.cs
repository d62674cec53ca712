using UnityEngine;
using System.IO;


using System;



public class COPY_CUSTOM : MonoBehaviour {
	string CUSTOM;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Copies a StreamingAssets file to persistentDataPath only if no copy exists yet, so an
	/// existing copy is never replaced.
	/// </summary>
	public void COPY_CUS(string Name)
	{                                    // CALL THIS FUNCTION TO COPY A FILE TO PATH

		CUSTOM = Path.Combine (Application.persistentDataPath, Name);

		if (!File.Exists (CUSTOM)) {    // COPY ONLY WHEN FILE DOESN'T EXIST

			String sourcePath = Path.Combine (Application.streamingAssetsPath, Name);   // FILE CONTENT JARGOM
			Debug.Log ("sourcePath" + sourcePath);

			if (sourcePath.Contains ("://")) {                  // PATH : FOR ANDROID
				WWW copyfile = new WWW (sourcePath);                        // COPY FILE

				while (!copyfile.isDone) {
				}

				if (copyfile.error == null)                                 // A FAILED READ WRITES NOTHING, SO IT IS TRIED AGAIN
					File.WriteAllBytes (CUSTOM, copyfile.bytes);            // WRITE FILE TO DES RESULT 
			} else if (File.Exists (sourcePath))                     // PATH : UNITY IDE / COMPUTER
				File.Copy (sourcePath, CUSTOM, true);
			else
				Debug.Log ("ERROR:" + Name + " doesn't exist in the StreamingAssets Folder, please copy it there.");
		}
	}
}
