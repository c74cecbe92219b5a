using UnityEngine;

/// <summary>
/// Refresh equip ui.
/// </summary>
public class RefreshEquipUI : MonoBehaviour
{

    /// <summary>
    /// Component with empty Start and Update; it adds no behaviour.
    /// </summary>
    void Start()
    {
	
    }
	
    void Update()
    {
	
    }
}
