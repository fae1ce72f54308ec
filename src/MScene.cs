/*
 * Base scene script whose Awake and back handler do nothing unless overridden.
 */
using UnityEngine;

public class MScene : MonoBehaviour {
    protected virtual void Awake() {
    }

    public virtual void OnBack_Click() {
    }
}
