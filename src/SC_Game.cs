/*
 * Base for game scenes: Update and FixedUpdate run the subclass's game steps until LevelComplete,
 * which shows one panel and stops them.
 */
using UnityEngine;

public abstract class SC_Game : MScene {
    public GameObject winPanel, losePanel;

    bool isPlaying = true;

    protected void Update() {
        if (isPlaying)
            GameUpdate();
    }

    protected void FixedUpdate() {
        if (isPlaying)
            GameFixedUpdate();
    }

    protected abstract void GameUpdate();
    protected abstract void GameFixedUpdate();

    /// <summary>
    /// Only the first call shows a panel; later calls change nothing.
    /// </summary>
    protected void LevelComplete(bool win) {
        if (isPlaying) {
            isPlaying = false;
            (win ? winPanel : losePanel).active = true;
        }
    }
}
