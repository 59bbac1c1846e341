/*
 * Steps of the goldfish sequence in Room6. The start sets UserData.isAnimation, plays a sound and
 * sets arrow N. The end records GoldfishAnimationEnd, disables the Animator, redraws the parent
 * Room6Controller and restores arrow B.
 */
using UnityEngine;

public class GoldfishAnimationController : MonoBehaviour {


    private GameManager gameManager;
    private GameObject parent;
	private Room6Controller room6Controller;

	// Use this for initialization
	void Start () {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        parent = this.transform.parent.gameObject;
		room6Controller = parent.GetComponent<Room6Controller> ();
	}

    private void StartAnimation()
    {
        UserData.isAnimation = true;
        Sound.PlaySE("sakana-haneru");
        gameManager.SetArrow("N");
    }

    private void EndAnimation()
    {
        UserData.isAnimation = false;
		// Set before ChangeImagesByFlag so that the redraw sees the finished state.
		UserData.SetFlag("GoldfishAnimationEnd", true);
		this.GetComponent<Animator>().enabled = false;
		room6Controller.ChangeImagesByFlag();
        gameManager.SetArrow("B");
    }

    private void ShowText()
    {
    }

    private void HideText()
    {
    }
	

}
