using UnityEngine;

/// <summary>
/// Holds no state or logic; only the attached component exists.
/// </summary>
public class taskButtonUI : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
