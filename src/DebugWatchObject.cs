using UnityEngine;
using System.Collections;

/// <summary>
/// Holds the DebugWatch data of the object it sits on, pushed while that object is the Target.
/// </summary>
public class DebugWatchObject : MonoBehaviour
{
    // Data
    public Hashtable data = new Hashtable();
}
