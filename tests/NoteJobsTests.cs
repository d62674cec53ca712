using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The note jobs from the start, through typed commands.</summary>
public class NoteJobsTests : EngineTest
{
    static void Do(params string[] lines) { foreach (var l in lines) Host.Run(l); }

    static object Col(int id, string col) => GESTION_JS.cargarbd().ExecuteQuery("SELECT " + col + " FROM NOTAS WHERE ID=$0", id).Rows.Single()[col];

    static string Notas(string cols) => string.Join(" ", GESTION_JS.cargarbd().ExecuteQuery("SELECT " + cols + " FROM NOTAS ORDER BY ID").Rows.Select(r => string.Join(",", r.Values)));

    /// <summary>No script exception but the offer's date (OFERTA) and the referral page (JS_REF), which are not note jobs.</summary>
    static void NoErrors() => Assert.DoesNotContain(Engine.Exceptions, e => !e.StackTrace.Contains("OFERTA") && !e.StackTrace.Contains("JS_REF"));

    static NOTAS_JS Nota(string name) => GameObject.Find(name).GetComponent<NOTAS_JS>();

    /// <summary>Starts past the tutorial and writes notes 1..n ("n1", "n2"...): note n ends at ORDEN 1.</summary>
    static void StartWith(int n)
    {
        Host.Start();
        Do("tap BUTTON_NOTUTO");
        for (int i = 1; i <= n; i++) Do("tap BUTTON_NEW", "wait 1", "type InputField_0 n" + i, "tap BUTTON_SAVE", "wait 1");
    }

    [Fact]
    public void NewNoteIsSavedComesBackAfterARestartAndReopensForEditing()
    {
        Host.Start();
        Do("tap BUTTON_NEW", "wait 1", "type InputField_0 Milk", "type InputField_1 two bottles", "tap BUTTON_SAVE", "wait 1");
        Assert.Equal("1,0,0,Milk,two bottles", Notas("ID, TIPO, ESTADO, TITULO, MENSAJE"));

        Host.Start();
        Assert.Equal("Milk\ntwo bottles", Nota("NOTE_1").TB_lite.text);
        Do("tap NOTE_1", "wait 1", "type InputField_1 three", "tap BUTTON_SAVE", "wait 1");
        Assert.Equal("three", Col(1, "MENSAJE"));

        Do("tap BUTTON_NEW", "wait 1", "type InputField_1 eggs", "tap BUTTON_SAVE", "wait 1", "tap NOTE_2", "wait 1");
        Assert.Equal("", Col(2, "TITULO"));
        Assert.Equal("EN 62\neggs", Nota("NOTE_2").TB_big.text);
        NoErrors();
    }
}
