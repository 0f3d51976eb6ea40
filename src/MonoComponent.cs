using UnityEngine;

/// <summary>
/// The base class of the project's components.
/// </summary>
public class MonoComponent : MonoBehaviour
{
}
