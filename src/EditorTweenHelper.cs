/*
 * Restarts each UITweener in TweenList from its beginning and plays it forward when Replay is
 * called; Start and Update do nothing.
 */
using UnityEngine;

public class EditorTweenHelper : MonoBehaviour
{

    [SerializeField]
    UITweener[] TweenList;

	void Start()
	{
	
	}

	void Update()
	{
	
	}
    [com.alriro.lib.core.Button]
    public void Replay()
    {
        for (int i = 0; i < TweenList.Length; i++)
        {
            TweenList[i].ResetToBeginning();
            TweenList[i].PlayForward();
        }
    }
}
