// Stand-in for the phone's own services that CS_ADAPTER reaches through native plug-ins: the share
// sheet, the date and time picker, local notifications and in-app billing. They are not rebuilt:
// the share sheet writes the picture and the text into the data folder, the picker answers with
// the date the start was given (`pick`), notifications are kept in a list that a run can print,
// and billing answers "unpaid" unless a test's own call sets `paid`.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Phone
{
    /// <summary>The picker's answer; null means the picker is closed without a date.</summary>
    public static DateTime? picked;

    /// <summary>Scheduled notifications by id: "when | title | message".</summary>
    public static readonly SortedDictionary<int, string> notifications = new SortedDictionary<int, string>();
    static int lastId;

    /// <summary>Billing's answer to a purchase. Only a test may set it.</summary>
    public static bool paid;

    public static void Share(byte[] png, string subject, string text)
    {
        File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "shared.png"), png);
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "shared.txt"), subject + "\n" + text);
        Debug.Log("[phone] share " + subject);
    }

    public static int Notify(string when, string title, string message)
    {
        notifications[++lastId] = when + " | " + title + " | " + message;
        Debug.Log("[phone] notification " + lastId + ": " + notifications[lastId]);
        return lastId;
    }

    public static void Cancel(int id)
    {
        notifications.Remove(id);
        Debug.Log("[phone] notification " + id + " cancelled");
    }

    public static bool Buy(string productId)
    {
        Debug.Log("[phone] billing " + productId + (paid ? ": paid" : ": unpaid"));
        return paid;
    }
}
