// A plain stand-in for TextMeshPro, not the package: only the label's text.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component
{
    public string text;
}
