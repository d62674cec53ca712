/*
 * Defines XML serialization types for per-language text and a component that reads an XML file
 * from disk. Idioma carries one entry with a numeric id and a string per language, and
 * IdiomaContainer is the root type that XmlSerializer maps to. Both deserializers read with the
 * same reader settings, one from UTF-8 bytes and one directly from a string.
 */
using UnityEngine;
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;
using Boo.Lang.Runtime;

[Serializable]
public class Idioma
{
    public int Name;
    public string ES;
    public string EN;
    public string FR;
    public string DE;
    public string IT;
    public string PT;
}

#region A 'pseudo' data structure to experiment with XML file input and output
/// <summary>
/// Maps to an IdiomaCollection root: ATexto becomes an ATexto element of ES children holding ints,
/// and the ES list becomes an ES element of string children.
/// </summary>
[XmlRoot("IdiomaCollection")]
[Serializable]
public class IdiomaContainer
{
    // MANTENER EN ORDEN ALFABETICO

    // lista de lo que te pasan en el xml
    [XmlArray("ATexto")]
    [XmlArrayItem("ES")]
    public List<int> ATexto = new List<int>();

    // lista indice en string 
    public List<string> ES = new List<string>();
}
#endregion
[Serializable]
public class XML_JS : MonoBehaviour
{
    public string _data;
    public IdiomaContainer myData;
    #region XmlWriter/XmlReader (DOM) example like reader (read-only data)
    public virtual void LoadXML()
    {
        // The path is relative to the process working directory, and the whole file is read into
        // _data as text.
        StreamReader r = File.OpenText("Assets/screenshots/Idioma.xml");
        string _info = r.ReadToEnd();
        r.Close();
        _data = _info;
        Debug.Log("File Read");
    }

    public virtual byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetBytes(pXmlString);
    }

    private static XmlReaderSettings LectorSeguro()
    {
        XmlReaderSettings settings = new XmlReaderSettings();
        // Rejects any document containing a DTD and, with no resolver set, fetches no external
        // resources.
        settings.ProhibitDtd = true;
        settings.XmlResolver = null;
        return settings;
    }
    
    public virtual object DeserializeObject(string pXmlizedString)
    {
        XmlSerializer xs = new XmlSerializer(typeof(IdiomaContainer));
        MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
        return xs.Deserialize(XmlReader.Create(memoryStream, LectorSeguro()));
    }

    
    public static IdiomaContainer LoadFromText(string text)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(IdiomaContainer));
        // Reads straight from the string, so no byte conversion is needed; malformed input throws
        // from Deserialize.
        return serializer.Deserialize(XmlReader.Create(new StringReader(text), LectorSeguro())) as IdiomaContainer;
    }
    
    #endregion
    public virtual void Start()
    {
        LoadXML();
        
        Debug.Log(_data);
        
        // Logs the ES list of whatever myData holds, concatenated into a string by the runtime
        // helper.
        Debug.Log(RuntimeServices.op_Addition(string.Empty, myData.ES));
    }

    public virtual void Main()
    {
    }
}
