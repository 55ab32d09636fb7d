using UnityEngine;

/// <summary>
/// ButtomBtn declares two fields of this type and never uses them.
/// </summary>
public class AddItemSlots : MonoBehaviour {
}
