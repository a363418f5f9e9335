using UnityEngine;

/// <summary>
/// Game Center holder in the store scene; achievements go through GameCenterManager.
/// </summary>
public class GameCenter : MonoBehaviour
{
}
