/*
 * Shows one message in a text field and clears it when its time runs out. Update counts the time
 * down by frame time, and a message shown with stay never expires.
 */
using UnityEngine;
using UnityEngine.UI;

public class CommonInterface : MonoBehaviour
{
    public static CommonInterface Instance;

    public Text messageText;
    private float timeLeft;

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        timeLeft -= Time.deltaTime;
        // timeLeft starts at 0, so the first Update clears the text.
        if (timeLeft <= 0)
        {
            messageText.text = "";
        }
    }

    public void ShowMessage(string message, bool stay, float time)
    {
        messageText.text = message;
        timeLeft = stay ? float.PositiveInfinity : time;
    }
}
