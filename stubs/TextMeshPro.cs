// Stand-in for TextMesh Pro (TMPro): not its code. The text is kept; nothing is drawn.
namespace TMPro
{
	public class TextMeshPro : UnityEngine.MonoBehaviour
	{
		public string text;
	}
}
