using UnityEngine;

/// <summary>
/// Marks the object whose DisplayFrame shows it; it holds nothing.
/// </summary>
public class DisplaySelectedObject : MonoBehaviour
{
}
