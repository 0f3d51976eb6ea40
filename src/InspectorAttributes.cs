/*
 * Declares attributes that only keep their constructor arguments in readonly fields for other code
 * to read; the three deriving from Unity's PropertyAttribute can be applied to serialized fields,
 * while the other two derive from System.Attribute directly.
 */
using UnityEngine;

/// <summary>
/// Disables the Prefab inspector on a MonoBehaviour.
/// </summary>
public class DisablePrefabInspector : System.Attribute
{
    /// <summary>Shows some text on top of the inspector.</summary>
	public readonly string text;
	/// <summary>
	/// Omitting text stores an empty string rather than null.
	/// </summary>
	public DisablePrefabInspector ( string text = "" ) { this.text = text; }
}

public class InspectorButton : System.Attribute { public readonly string text; public InspectorButton( string text = "" ) { this.text = text; } }

public class InspectorNote : PropertyAttribute { public readonly string header, message; public InspectorNote( string header, string message = "" ) { this.header = header; this.message = message; } }

public class InspectorSpace : PropertyAttribute { public readonly int height; public InspectorSpace( int height = 16 ) { this.height = height; } }

/// <summary>
/// showAsset stays true unless false is passed.
/// </summary>
public class InspectorText : PropertyAttribute { public readonly string file; public readonly bool showAsset; public InspectorText( string file, bool showAsset = true ) { this.file = file; this.showAsset = showAsset; } }
