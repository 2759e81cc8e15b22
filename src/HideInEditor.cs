/*
 * Hides the CanvasGroup while enabled in the editor outside play mode; disabling restores full
 * alpha.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(CanvasGroup))]
public class HideInEditor : MonoBehaviour
{
    private CanvasGroup cg;

    void Awake()
    {
        cg = GetComponent<CanvasGroup>();
    }
    
    void OnEnable()
    {
        cg.alpha = IsShow() ? 1 : 0;
    }

    void OnDisable()
    {
        cg.alpha = 1;  // In case we hide it in editor.
    }
    
    bool IsShow()
    {
        // True in play mode or any built player.
        return Application.isPlaying || !Application.isEditor;
    }
}
