// Stand-in for Unity's UI: the two widgets that the scripts set.
namespace UnityEngine.UI;

public class Text { public string text; }
public class Image { public Sprite sprite; }
