using UnityEngine;

public class UIManager : MonoBehaviour
{
	public static UIManager instance;

	void Awake()
	{
		instance = this;
	}
	/// <summary>
	/// Shows the level selection panel, which GameManager.backtomenu hides again.
	/// </summary>
	public void SelectLevel()
	{
		GameManager.instance.levelselectionpanel.SetActive (true);
	}
}
