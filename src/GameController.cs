/*
 * Sets a static instance in Awake; End shows a lasting end message.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
    public static GameController Instance;

    private void Awake()
    {
        Instance = this;
    }

    public void End()
    {
        CommonInterface.Instance.ShowMessage("The fight is over.", true, 0);
    }
}
