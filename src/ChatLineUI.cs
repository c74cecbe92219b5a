/*
 * Empty MonoBehaviour: its constructor, Start and Update do nothing.
 */
using UnityEngine;
using FensaVel.UI;
using IxdeZo.Data;
public class ChatLineUI : MonoBehaviour
{
    public ChatLineUI()
    { }
    void Start()
    {
    }

    void Update()
    {
    }
}
