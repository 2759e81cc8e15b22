/*
 * A singleton that shows help content for a chosen tab, creating that content lazily from a
 * Resources prefab on first use and parenting it under itself.
 */
using UnityEngine;
using Welrinor;

public class HelpScreenUI : WelrinorSingletonSafe<HelpScreenUI>
{
    public HelpScreenUIContent content;
    private string resourceName = "HelpScreenContent";
    public enum TabType
    {
        BALLS
    };
    
    public void Show(TabType tab)
    {
        Check();
        content.Show(tab);
    }
    
    private void Check()
    {
        if (content == null)
        {
            // Runs only while no content is assigned, so later calls reuse the same instance.
            GameObject go = Instantiate(Resources.Load(resourceName)) as GameObject;
            go.transform.SetParent(transform, false);
            go.name = resourceName;
            
            content = go.GetComponent<HelpScreenUIContent>();
            content.Awake(); // Initialise the content since we can't control the lifecycle in this situation.
        }
    }
}
