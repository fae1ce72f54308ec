/*
 * Sets up the level select screen by numbering each child button of goLevels and, if enabled,
 * turning on their stars, then loads the chosen level scene through the loading screen.
 */
using UnityEngine;

public class SC_Levels : MScene {
    [SerializeField]
    private bool isStarsAvaliable;
    [SerializeField]
    private Transform goLevels;

    protected override void Awake() {
        base.Awake();

        GameParameters.useStarsSystem = isStarsAvaliable;

        SCL_Button buttonL;
        for (int i = 0; i < goLevels.childCount; i++) {
            buttonL = goLevels.GetChild(i).GetComponent<SCL_Button>();
            // Child order sets the level number, so the first child is level 1.
            buttonL.SetIndex(i + 1);

            if (isStarsAvaliable) {
                buttonL.TurnOnStars();
            }
        }
    }

    /// <summary>
    /// Click level button from unity inspector
    /// </summary>
    public void BtnLevel_Click(SCL_Button btn) {
        int l = btn.levelAttached;

        print(l);
        GameParameters.currentLevel = l;
        // Level 3, for example, loads the scene "Game3".
        SC_Loading.StartLoadingScene("Game" + l);
    }

    public override void OnBack_Click() {
        Application.LoadLevel("Start");
    }
}
