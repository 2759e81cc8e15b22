/*
 * At start, swaps in the non-English sprite when the text language is not English.
 */
using UnityEngine;
using Welrinor;

public class ImageLocalization : MonoBehaviour
{
    public Sprite nonEnglish;
    
    // Use this for initialization
    void Start()
    {
        if (!WelrinorSingleton<TextStrings>.Instance.IsEnglish())
        {
            // Either renderer may be absent; each one present gets the sprite.
            SpriteRenderer sr = GetComponent<SpriteRenderer>();
            if (sr != null)
            {
                sr.sprite = nonEnglish;
            }
            
            UnityEngine.UI.Image img = GetComponent<UnityEngine.UI.Image>();
            if (img != null)
            {
                img.sprite = nonEnglish;
            }
        }
    }
}
