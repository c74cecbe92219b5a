/*
 * On each enable, raises its UIPanel to depth 5000 and sorting order 2000; Start and Update are
 * empty.
 */
using UnityEngine;
using IxdeZo.Data;
using IxdeZo.UI;

public class BlockUIHelper : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
    }

    void OnEnable()
    {
        GetComponent<UIPanel>().depth = 5000;
        GetComponent<UIPanel>().sortingOrder = 2000;
    }
}
