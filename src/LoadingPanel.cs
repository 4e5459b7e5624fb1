using UnityEngine;

public class LoadingPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Shows or hides the panel through its scale; both methods need a LoadingPanel in the scene,
	/// or they throw.
	/// </summary>
	public static void addLoading()
	{
		FindObjectOfType<LoadingPanel>().transform.localScale = new Vector3(1, 1, 1);
	}

	public static void removeLoading()
	{
		FindObjectOfType<LoadingPanel>().transform.localScale = Vector3.zero;
	}
}
