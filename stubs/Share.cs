// Stand-in for the phone's share sheet (not its code): prints what it would be given.
using UnityEngine;

public class Share
{
    public static void CallShare(string title, string subject, string message)
    {
        Debug.Log("share: " + title);
        Debug.Log("share: " + subject.Trim());
        Debug.Log("share: " + message);
    }
}
