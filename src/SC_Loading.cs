/*
 * Loads a scene in two steps: StartLoadingScene stores the name and opens the "Loading" scene,
 * whose Start loads the stored scene in the background.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SC_Loading : MScene {
    private static string loadingScene;

    private AsyncOperation game;

    [SerializeField]
    private Transform loadingBar;
    [SerializeField]
    private Image promoBoard;
    [SerializeField]
    private Sprite[] promoScreen;

    void Start() {
        game = Application.LoadLevelAsync(loadingScene);
        // Activation is held until each promo sprite has shown for half a second, so four sprites
        // keep this screen up at least two seconds.
        game.allowSceneActivation = false;
        StartCoroutine(Promo());
    }
	
	// Update is called once per frame
	void Update () {
	}

    public static void StartLoadingScene(string scene) {
        loadingScene = scene;
        Application.LoadLevel("Loading");
    }

    IEnumerator Promo() {
        foreach (Sprite s in promoScreen) {
            promoBoard.sprite = s;
            yield return new WaitForSeconds(0.5f);
        }

        game.allowSceneActivation = true;
    }
}
