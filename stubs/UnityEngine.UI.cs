// A plain stand-in for Unity's UI: a text on screen.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
