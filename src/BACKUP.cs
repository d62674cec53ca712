using UnityEngine;
using System.Collections;

/// <summary>
/// The backup on the player's Google Drive, used by MENU_JS and CONECTOR_JS. The drive holds
/// BACKUP.txt (the date, then one line per data field), NOTAS.txt (one note a line, its 16 fields
/// separated by spaces) and PHOTO_&lt;id&gt;.jpg. Every value is escaped, so texts may hold any
/// character.
/// </summary>
[System.Serializable]
public class BACKUP : MonoBehaviour
{
	/// <summary>
	/// Signs in; BACKUP_CUENTA holds the account, or is empty when signing in failed.
	/// </summary>
	public virtual IEnumerator InitGoogleDrive()
	{
		PlayerPrefs.SetString("BACKUP_CUENTA", GoogleDrive.SignIn());
		yield return null;
	}

	/// <summary>
	/// Replaces BACKUP.txt with today's date and data[]; BACKUP_FECHA takes the date once the file
	/// is stored.
	/// </summary>
	public virtual IEnumerator UploadText(string[] data)
	{
		string fecha = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
		string texto = System.Uri.EscapeDataString(fecha);
		for (int i = 0; i < data.Length; i++) texto = texto + "\n" + System.Uri.EscapeDataString(data[i] + string.Empty);
		if (GoogleDrive.Upload("BACKUP.txt", System.Text.Encoding.UTF8.GetBytes(texto))) PlayerPrefs.SetString("BACKUP_FECHA", fecha);
		yield return null;
	}

	public virtual IEnumerator Uploadnotes(string[,] notes)
	{
		string texto = string.Empty;
		for (int n = 0; n < notes.GetLength(0); n++)
		{
			for (int c = 0; c < notes.GetLength(1); c++) texto = texto + System.Uri.EscapeDataString(notes[n, c] + string.Empty) + (c < notes.GetLength(1) - 1 ? " " : "\n");
		}
		GoogleDrive.Upload("NOTAS.txt", System.Text.Encoding.UTF8.GetBytes(texto));
		yield return null;
	}

	/// <summary>
	/// A photo note whose picture is gone has nothing to upload.
	/// </summary>
	public virtual IEnumerator UploadFOTO(int id)
	{
		string nombre = "PHOTO_" + id.ToString("D5") + ".jpg";
		string path = System.IO.Path.Combine(Application.persistentDataPath, nombre);
		if (System.IO.File.Exists(path)) GoogleDrive.Upload(nombre, System.IO.File.ReadAllBytes(path));
		yield return null;
	}

	/// <summary>
	/// Line 0 of BACKUP.txt goes to TEMP_0 and data[k] to TEMP_(k+2), as REIMPORT_DATA reads them.
	/// NOFILE is 0 when the drive holds no backup, else 1.
	/// </summary>
	public virtual IEnumerator ImportText()
	{
		byte[] bytes = GoogleDrive.Download("BACKUP.txt");
		PlayerPrefs.SetInt("NOFILE", bytes == null ? 0 : 1);
		if (bytes != null)
		{
			string[] lineas = System.Text.Encoding.UTF8.GetString(bytes).Split('\n');
			PlayerPrefs.SetString("TEMP_0", System.Uri.UnescapeDataString(lineas[0]));
			for (int i = 1; i < lineas.Length; i++) PlayerPrefs.SetString("TEMP_" + (i + 1), System.Uri.UnescapeDataString(lineas[i]));
		}
		yield return null;
	}

	/// <summary>
	/// Fills NOTAS_&lt;n&gt;_&lt;0..15&gt; and tempnumnota for REIMPORT_NOTAS. Without NOTAS.txt
	/// NOFILE is set to 0, so a restore cannot wipe the notes.
	/// </summary>
	public virtual IEnumerator ImportNOTAS()
	{
		byte[] bytes = GoogleDrive.Download("NOTAS.txt");
		if (bytes == null) PlayerPrefs.SetInt("NOFILE", 0);
		else
		{
			string[] lineas = System.Text.Encoding.UTF8.GetString(bytes).Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
			for (int n = 0; n < lineas.Length; n++)
			{
				string[] campos = lineas[n].Split(' ');
				for (int c = 0; c < 16; c++) PlayerPrefs.SetString("NOTAS_" + n + "_" + c, System.Uri.UnescapeDataString(campos[c]));
			}
			PlayerPrefs.SetInt("tempnumnota", lineas.Length);
		}
		yield return null;
	}

	public virtual IEnumerator IMPORTFOTO(int id)
	{
		string nombre = "PHOTO_" + id.ToString("D5") + ".jpg";
		byte[] bytes = GoogleDrive.Download(nombre);
		if (bytes != null) System.IO.File.WriteAllBytes(System.IO.Path.Combine(Application.persistentDataPath, nombre), bytes);
		yield return null;
	}

	/// <summary>
	/// Signs out and forgets the account; an upload still running then stores nothing more.
	/// </summary>
	public virtual IEnumerator Revoke()
	{
		GoogleDrive.SignOut();
		PlayerPrefs.SetString("BACKUP_CUENTA", string.Empty);
		yield return null;
	}
}
