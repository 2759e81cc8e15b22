using System.Collections.Generic;
using UnityEngine;

public class HelpScreenUIContent : MonoBehaviour
{
    private List<GameObject> pages;

    /// <summary>
    /// Public so HelpScreenUI can call it on a content it has just made; the direct children are
    /// the pages, one for each tab in order.
    /// </summary>
    public void Awake()
    {
        pages = new List<GameObject>();
        foreach (Transform child in transform)
        {
            pages.Add(child.gameObject);
        }
    }

    public void Show(HelpScreenUI.TabType tab)
    {
        gameObject.SetActive(true);
        for (int i = 0; i < pages.Count; i++)
        {
            pages[i].SetActive(i == (int)tab);
        }
    }
}
