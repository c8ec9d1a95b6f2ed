using UnityEngine;

/// <summary>
/// MenuManager only creates one; it holds nothing yet.
/// </summary>
public class AutoScrollStages : MonoBehaviour
{
}
