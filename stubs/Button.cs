// Stand-in for Unity's UI Button: the game only holds them.
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
	}
}
